/*
 * Pairs an imported report column criterion with its table description, column description, column
 * type and view column description. The constructor only stores the five values as given.
 */
namespace eXPorter2Logic.exportImport
{
	class CriteriaInfo
	{
		public XEPReportColumnCriteria_Import xepReportColumnCriteria;
		public string tableDesc;
		public string columnDesc;
		public eXPorter2Common.EColumnType columnType;
		public string viewColumnDesc;

		public CriteriaInfo(XEPReportColumnCriteria_Import xepReportColumnCriteria, string tableDesc, string columnDesc, eXPorter2Common.EColumnType columnType, string viewColumnDesc)
		{
			this.xepReportColumnCriteria = xepReportColumnCriteria;
			this.tableDesc = tableDesc;
			this.columnDesc = columnDesc;
			this.columnType = columnType;
			this.viewColumnDesc = viewColumnDesc;
		}
	}
}
