/*
 * Code-behind for the column selection page: it titles the page from its embedded control and
 * builds the URL that opens the page for one table. The parameter class reuses the table selection
 * parameters and also requires a table name, so this page cannot load without a table.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Principal;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2DataRepo;
using eXPorter2DataSets;
using eXPorter2Worker;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
	public partial class SelectColumns : eXPorter2Page<SelectColumnsParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			this.SetTitle(SelectColumns1.GetPageTitle());
		}

		public static string GetRedirectAddress(SelectTablesParams tablesParams, string ownerName, string tableName)
		{
			// For createDict cmd and dictName are omitted; the allTables, ownerName and tableName
			// values are passed in every case.
			if(tablesParams.cmd == ECmd.createDict)
				return Utils.BuildUrl("~/admin/SelectColumns.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&allTables={3}&ownerName={4}&tableName={5}", tablesParams.dsnName, tablesParams.dsnDriver, tablesParams.driverName, tablesParams.allTables, ownerName, tableName);

			// Any cmd other than update is written as based.
			string strCmd = (tablesParams.cmd == ECmd.update)? "update" : "based";
			return Utils.BuildUrl("~/admin/SelectColumns.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&allTables={5}&ownerName={6}&tableName={7}", strCmd, tablesParams.dictName, tablesParams.dsnName, tablesParams.dsnDriver, tablesParams.driverName, tablesParams.allTables, ownerName, tableName);
		}

		public override string GetMenuTitle()
		{
			return SelectColumns1.GetMenuTitle();
		}
	}

	[Serializable]
	public class SelectColumnsParams : SelectTablesParams
	{
		/// <summary>
		/// Gathering fails when the base parameters fail or when no tableName is present.
		/// </summary>
		public override bool Gather()
		{
			return base.Gather() && tableName != null;
		}
	}
}
