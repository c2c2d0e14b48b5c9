using System;
using System.Linq;
using System.Text;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic.sql;

namespace eXPorter2Logic
{
	/// <summary>
	/// Repairs one report column that a dependent EP or View still references, either by
	/// reselecting it or, when columnType is set, by restoring its column type.
	/// </summary>
	public class ReportUpdateItem : IReportUpdateItem
	{
		private dsDependency.DEP_ReportColumn_ReportRow drDepReport;
		private EColumnType? columnType = null;// !=null if REVERT column, not unselect it!

		public ReportUpdateItem(dsDependency.DEP_ReportColumn_ReportRow drDepReport, EColumnType? columnType)
		{
			this.drDepReport = drDepReport;
			this.columnType = columnType;
		}

		#region IReportUpdateItem Members

		/// <summary>
		/// Always true, so callers may always attempt Repair on this item.
		/// </summary>
		public bool repairable
		{
			get { return true; }
		}

		/// <summary>
		/// Returns null on success and RepairResult_InternalError when lookups find an unexpected
		/// row count. When the referenced table was removed and is not the Computed Field table, it
		/// rebuilds the table from the EP or View and then calls itself again.
		/// </summary>
		public IRepairResult Repair(int idReport, string reportName, string dictName, bool isView)
		{
			int idReportTable;
			int idReportColumn;
			GetColumnDetails(out idReportTable, out idReportColumn);

			dsViewReport.ViewReportItemDataTable dtItems = CReportItemManager.GetReportItems();
			dsViewReport.ViewReportItemColumnDataTable dtAllColumns = CReportColumnsManager.reportColumns.dtAllColumns;

			dsViewReport.ViewReportItemRow[] reportItemRows = (dsViewReport.ViewReportItemRow[])
				dtItems.Select(string.Format("{0}={1}", dtItems.IDReportTableColumn.ColumnName, idReportTable));

			// Exactly one report item must match the table id. Zero means the table was removed,
			// and more than one is treated as an internal error.
			if (reportItemRows.Length == 1)
			{
				// Table still exists.
				dsViewReport.ViewReportItemColumnRow[] drColumns = (dsViewReport.ViewReportItemColumnRow[])
					dtAllColumns.Select(string.Format("{0}={1}", dtAllColumns.IDReportColumnColumn.ColumnName, idReportColumn));
				if (drColumns.Length == 1)
				{
					// Column still exists.
					if (drColumns[0].IsSelected == false)
					{
						// Select it again.
						drColumns[0].IsSelected = true;
						// IsSelected is set on the row before SelectColumn is called, so the
						// manager sees the row already marked as selected.
						CReportColumnsManager.SelectColumn(drColumns[0]);
					}
					else
					{
						// Repair possible errors of Grouping and Sorting (at last it is not important).
						RepairGrouping(idReportColumn, drColumns);
					}
				}
				else
				{
					// Something weird occurred:
					// ReportColumn still exists, but no columns have returned. Impossible!
					return new RepairResult_InternalError();
				}
			}
			else if (reportItemRows.Length == 0)
			{
				// Table does not exist (removed).
				// Repair can be done only if column is Compute Field type.

				// Check whether removed column is Computed Field.
				// I.e. if report item is Computed Field => we could fix the problem.
				int? CFReportTableID = CManagerReport.GetComputedFieldReportTableID(idReport);

				// Only the Computed Field table can be rebuilt from its columns. Any other removed
				// table must be copied back from the EP or View instead.
				if ((CFReportTableID != null) && (CFReportTableID.Value == idReportTable))
				{
					// That means still exists reporttable that holds Computed Fields,
					// and removed table is the Computed Field one.
					// Table itself (reportitem) cannot be directly selected, column must be selected:
					IRepairResult repairResult = null;

					// This is CF. Continue trying to fix the report...
					dsViewReport.ViewReportItemColumnRow[] reportItemColumnRows = (dsViewReport.ViewReportItemColumnRow[])
						dtAllColumns.Select(string.Format("{0}={1}", dtAllColumns.IDReportColumnColumn.ColumnName, idReportColumn));

					// A null columnType means the user tried to unselect the column. A non-null
					// value means the user tried to change its type, and that type is put back.
					if (columnType == null)
					{
						// ** UNCHECK CASE - UNSELECT COLUMN **
						if (reportItemColumnRows.Length == 0)
						{
							// Column does not exist anymore. Recover the CF.
							// This call will recover selected the Computed Field column, not just the report item!
							repairResult = RecoverComputedField(idReport, CFReportTableID.Value, idReportColumn);
						}
						else
						{
							// Column exists anymore. Just reselect it.
							reportItemColumnRows[0].IsSelected = true;
							CReportColumnsManager.SelectColumn(reportItemColumnRows[0]);
						}
					}
					else
					{
						// ** REVERT EXCLUDED COLUMN CASE - as UNCHECK CASE we know types are equal. **
						if (reportItemColumnRows.Length == 1)
						{
							// Criteria are removed only when the type actually changes, because
							// criteria built for the old type would no longer match it.
							if (reportItemColumnRows[0].ColumnType != (byte)columnType)
							{
								// Make formulas consistent.
								// If column has been removed, criterias can no more exist either.

								reportItemColumnRows[0].ColumnType = (byte)columnType;
								ReportCriteriaManager.RemoveCriterias(SqlComputedField.computedFieldReportItemName,
									reportItemColumnRows[0].Description);
							}
							else
							{
								RepairGrouping(idReportColumn, reportItemColumnRows);
							}
						}
						else
						{
							// This is not normal. There should be only 1 column that is Computed Field.
							return new RepairResult_InternalError();
						}
					} // if (columnType==null)

					// repairResult stays null in every path except recovery, so null here means
					// the repair succeeded.
					if (repairResult != null)
					{
						return repairResult;
					}
				}
				else // More precisely: if report item is not Computed Field, it is not possible to repair...
				{
					// Removed report item is not Computed Field (and table itself - not reportitem - cannot be 'selected').
					// It can be only EP or View that directly references some reportitem column.
					// So we seek in report the same REPORT TABLE, load all its columns and seek the same column!
					// When found, select again all relations and attempt repair!

					// REPORT TABLE NOT FOUND => We must seek the removed table in the report EP (ditname)
					// or in report View (vdictname), and copy this existing table to it setting IsSelected=false to the fields!
					// If removed column does not exist, we simply add table to report.
					// Then we try to recall this function again. This time then the column will be found
					// and just selected.

					// Let's get the ietm's dictionary table with the column...:

					// Use this functionality for views and EPs:
					if (isView)
					{
						dtItems = eXPorter2DataAccess.CManagerReportItems.GetViewItems(reportName, dictName);
					}
					else
					{
						dtItems = eXPorter2DataAccess.CManagerReportItems.GetEPItems(reportName, dictName);
					}

					reportItemRows = (dsViewReport.ViewReportItemRow[])
						dtItems.Select(string.Format("{0}={1}", dtItems.IDReportTableColumn.ColumnName, idReportTable));
					// The removed table must appear exactly once in the EP or View items.
					// Otherwise it cannot be copied back.
					if (reportItemRows.Length == 1)
					{
						dsViewReport.ViewReportItemRow drColumnTable = CReportItemManager.CopyColumnFrom(reportItemRows[0]);

						string baseDescription = drColumnTable.Name;
						int i = 0;
						// The loop counts more than one match because the copied row is itself in
						// the report's items. Each pass tries the next suffix index until the description is
						// unique, capped at the column's MaxLength.
						dsViewReport.ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems();
						while (dtReportItems.Select(
							string.Format("{0}='{1}'",
								dtReportItems.DescriptionColumn.ColumnName,
								Common.EscapeValueForSqlQuotes(drColumnTable.Description))
							).Length > 1)
						{
							drColumnTable.Description =
								DesignerManager.GenerateRepeatedReportItemDescription(baseDescription, i++, dtItems.DescriptionColumn.MaxLength);
						}

						// This accesses DB
						CReportColumns.LoadColumnsOfReportTable(drColumnTable.IDReportTable, drColumnTable.Description);

						// Unselect all columns
						dsViewReport.ViewReportItemColumnRow[] drCustomColumns = CReportColumnsManager.reportColumns.GetColumns(
							drColumnTable.Description, null);
						// The copied table's columns start cleared, with no selection, grouping,
						// sorting or subtotals, so only the dependent column is reselected when
						// Repair runs again.
						foreach (dsViewReport.ViewReportItemColumnRow drColumn in drCustomColumns)
						{
							drColumn.IsSelected = false;
							drColumn.Exclude = false;
							drColumn.SetGroupByOrderNull();
							drColumn.SetGroupFunctionNull();
							drColumn.SetSortDirectionNull();
							drColumn.SetSortNumNull();
							drColumn.SetSubtotalFunctionNull();
						}

						// Do next process to describe relations between tables:

						dsViewReport.ViewReportRelationDataTable dtRelations = null;
						if (isView)
						{
							// If it is a view, we look the relations in the view:
							dtRelations = CManagerReportRelations.OpenView(DesignerParamsManager.reportName, dictName);
						}
						else
						{
							// Else we look them in the EP:
							dtRelations = CManagerReportRelations.OpenEP(DesignerParamsManager.reportName, dictName);
						}

						// Only relations that touch the restored table are re-added, whether it
						// sits on the primary or the secondary side.
						dsViewReport.ViewReportRelationRow[] relRows = (dsViewReport.ViewReportRelationRow[])
							dtRelations.Select(string.Format("{0}={2} OR {1}={2}",
								dtRelations.IDReportTablePrimaryColumn.ColumnName,
								dtRelations.IDReportTableSecondaryColumn.ColumnName,
								drColumnTable.IDReportTable));

						foreach (dsViewReport.ViewReportRelationRow drRelation in relRows)
						{
							// A relation that fails to complete or add is skipped, so the
							// remaining relations are still restored.
							try
							{
								RelationManager.CompleteRelation(drRelation);
								RelationManager.AddRelation(drRelation);
							}
							catch
							{
							}
						}


						// The recursive call now finds the table and takes the "table still
						// exists" branch. If the table still cannot be found, the call copies it
						// again.
						return Repair(idReport, reportName, dictName, isView);
					}
					else
					{
						return new RepairResult_InternalError();
					}
				}
			} // if - table exists or not.
			else
			{
				// Something weird occurred.
				// Multiple tables have returned (ItemCols.Length > 1). Impossible!
				return new RepairResult_InternalError();
			}

			return null;
		}

		/// <summary>
		/// Makes the restored column's GroupFunction agree with the rest of the report, using the
		/// value stored in the database as the starting point.
		/// </summary>
		private void RepairGrouping(int idReportColumn, dsViewReport.ViewReportItemColumnRow[] drColumns)
		{
			using (ReportColumnTableAdapter adapter = AdapterManager.Create<ReportColumnTableAdapter>())
			{
				dsViewReport.ViewReportItemColumnRow[] drGroupingColumns = null;
				bool anyGroupInItems = false;
				dsViewReport.ViewReportItemColumnRow[] drOtherCols = null;
				bool anyGroupColumn = false;

				// Assumes the column still has a database row. Indexing [0] throws if the query
				// returns none.
				ds1.ReportColumnRow drColumn = adapter.GetDataByIDReportColumn(idReportColumn)[0];

				// Repair GroupFunction
				if (drColumn.IsGroupFunctionNull() == true)
				{
					drColumns[0].SetGroupFunctionNull();

					// If column had NULL GroupFunction,
					// then the column must not be set unless there is another grouping column!

					drGroupingColumns = (dsViewReport.ViewReportItemColumnRow[])
						CReportColumnsManager.reportColumns.dtAllColumns.Select(
							string.Format("{0} IS NOT NULL AND {0} <> {1}",
								CReportColumnsManager.reportColumns.dtAllColumns.GroupFunctionColumn.ColumnName,
								(int)EColumnFunction.groupBy)
							);

					// Counts columns with a real aggregate. GroupBy alone does not count as
					// grouping.
					anyGroupInItems = (drGroupingColumns.Length > 0);

					if (anyGroupInItems == true)
					{
						// There is at least one another grouping: select this column grouping too!
						drColumns[0].GroupFunction = (byte)EColumnFunction.groupBy;
					}
					else
					{
						// Set GroupFunction to NULL in all columns, as there isn't any grouping in report:
						foreach (dsViewReport.ViewReportItemColumnRow drColumnGroup in CReportColumnsManager.reportColumns.dtAllColumns)
						{
							drColumnGroup.SetGroupFunctionNull();
						}
					}
				}
				else
				{
					// Column originally had grouping function
					// I copy here...
					drColumns[0].GroupFunction = drColumn.GroupFunction;

					// The stored value is an aggregate, so every selected column without a
					// GroupFunction is switched to GroupBy to keep the report's grouping valid.
					if (drColumns[0].GroupFunction != (byte)EColumnFunction.groupBy)
					{
						drOtherCols = (dsViewReport.ViewReportItemColumnRow[])
							CReportColumnsManager.reportColumns.dtAllColumns.Select(
								string.Format("{0} IS NULL AND {1} = 1",
									CReportColumnsManager.reportColumns.dtAllColumns.GroupFunctionColumn.ColumnName,
									CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName)
							);

						// If any column has no groupfunction and it is set, gropufunction will default to GroupBy to allow report to work:
						if (drOtherCols.Length > 0)
						{
							foreach (dsViewReport.ViewReportItemColumnRow dr in drOtherCols)
							{
								dr.GroupFunction = (byte)EColumnFunction.groupBy;
							}
						}
					}
					else
					{
						// If any another column has groupfunction, leave this one as it was:
						drGroupingColumns = (dsViewReport.ViewReportItemColumnRow[])
							CReportColumnsManager.reportColumns.dtAllColumns.Select(
								string.Format("{0} IS NOT NULL AND {0} <> {1}",
									CReportColumnsManager.reportColumns.dtAllColumns.GroupFunctionColumn.ColumnName,
									(int)EColumnFunction.groupBy)
								);

						// The name is inverted: true means that no other column has an aggregate.
						anyGroupColumn = (drGroupingColumns.Length == 0);

						if (anyGroupColumn == true)
						{
							// Ok, there isn't any column in grouping (and this one shouldn't be one neither)
							drColumns[0].SetGroupFunctionNull();
						}

						// Otherwise there is at least another column with a grouping function,
						// so do not change anything.
					}
				}
			}
		}
		
		// Try to recover Computed Fields
		private IRepairResult RecoverComputedField(int idReport, int CFReportTableID, int idReportColumn)
		{
			// Try to recover Computed Field
			dsViewReport.ViewReportItemColumnDataTable dtComputedFields =
				CManagerReportItemColumns.LoadReportTableColumns(CFReportTableID);

			// Exactly one saved Computed Field row must match the column id.
			dsViewReport.ViewReportItemColumnRow[] computedFieldCols = (dsViewReport.ViewReportItemColumnRow[])
				dtComputedFields.Select(string.Format("{0}={1}", dtComputedFields.IDReportColumnColumn.ColumnName, idReportColumn));

			if (computedFieldCols.Length == 1)
			{
				// First copy again the column:
				// This direfily restores the Computed Field column with all the criterias and parameters!
				dsViewReport.ViewReportItemColumnRow dr = CReportColumnsManager.reportColumns.CopyColumnFrom(SqlComputedField.computedFieldReportItemName, computedFieldCols[0]);

				// This actually re-generates the computed formulas, because those are stored in the formula itself:
				CFormula formula = CFormula.MakeFromXmlId(dr.Formula);
				// The formula is rebuilt from its XML and registered again under the column name,
				// because the recovered row stores its formula inside it.
				CFormulaManager.SetFormula(dr.Name, formula);
			}
			else
			{
				// Several same columns!? Impossible.
				return new RepairResult_InternalError();
			}

			return null;
		}

		/// <summary>
		/// Reads the table id and column id from the dependency row.
		/// </summary>
		private void GetColumnDetails(out int idReportTable, out int idReportColumn)
		{
			idReportTable = drDepReport.IDReportTable;
			idReportColumn = drDepReport.IDReportColumn;
		}

		#endregion

		#region IReportUpdateItem Members


		/// <summary>
		/// Builds an HTML fragment with &lt;br /&gt; separators that explains why the change is
		/// blocked. Dates use dd/MM/yyyy with the invariant culture.
		/// </summary>
		public string Print()
		{
			StringBuilder sb = new StringBuilder();

			if (columnType == null)
			{
				sb.Append("Cannot unselect Column.<br />");
			}
			else
			{
				sb.Append("Cannot change Column Type.<br />");
			}

			// A null ReportTableName means the column belongs to the Computed Field table.
			string reportTableName = (drDepReport.IsReportTableNameNull() == false ? drDepReport.ReportTableName : SqlComputedField.computedFieldReportItemName);

			sb.Append(string.Format("Report Column: <b>[{0}].[{1}]</b><br />", reportTableName, drDepReport.ColumnDesc));

			string epOrView;
			// A null EPName means the dependency comes from a View.
			if (drDepReport.IsEPNameNull() == false)
			{
				sb.Append(string.Format("The column is used by EP: {0}<br />", drDepReport.EPName));
				epOrView = "EP";
			}
			else
			{
				sb.Append(string.Format("The Column is used by View: {0}<br />", drDepReport.ViewName));
				epOrView = "View";
			}

			sb.Append(string.Format("Dependent {0} Table description: {1}<br />", epOrView, drDepReport.DepReportTableName));
			sb.Append(string.Format("Dependent {0} Column description: {1}<br />", epOrView, drDepReport.DepColumnDesc));

			// EP Data
			if (drDepReport.IsEPOwnerNull() == false)
				sb.Append(string.Format("EP owner: {0}<br />", drDepReport.EPOwner));

			// Creator
			if (drDepReport.IsCreatorNameNull() == false)
				sb.Append(string.Format("{0} creator: {1}<br />", epOrView, drDepReport.CreatorName));

			sb.Append(string.Format("{0} creation date: {1}<br />", epOrView, drDepReport.DateCreated.ToString(
				"dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo)));

			// Modificator
			if (drDepReport.IsModificatorNameNull() == false)
				sb.Append(string.Format("{0} modificator: {1}<br />", epOrView, drDepReport.ModificatorName));

			// Modification date
			if (drDepReport.IsDateModifiedNull() == false)
				sb.Append(string.Format("{0} modification date: {1}<br />", epOrView, drDepReport.DateModified.ToString(
					"dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo)));

			return sb.ToString();
		}

		#endregion
	}
}
