/*
 * Code-behind for the table relation details page: it titles the page from its embedded control
 * and builds the URLs that open the page for adding a relation or for editing one by index. Both
 * builders pass the same DSN, driver and dictionary values, so the page gets the same context in
 * either mode.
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
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
	public partial class DictTableRelationDetails : eXPorter2Page<DictTableRelationDetailsParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			this.SetTitle(DictTableRelationDetails1.GetPageTitle());
		}

		public static string GetRedirectAddressForAdd(SelectTablesParams selectTablesParams)
		{
			// For createDict only the DSN and driver values are passed; for every other cmd, cmd
			// and dictName are passed as well.
			if(selectTablesParams.cmd == ECmd.createDict)
				return Utils.BuildUrl("~/admin/DictTableRelationDetails.aspx?dsnName={0}&dsnDriver={1}&driverName={2}", selectTablesParams.dsnName, selectTablesParams.dsnDriver, selectTablesParams.driverName);

			// Any cmd other than update, not just a based one, is written as based.
			string strCmd = (selectTablesParams.cmd == ECmd.update)? "update" : "based";
			return Utils.BuildUrl("~/admin/DictTableRelationDetails.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}", strCmd, selectTablesParams.dictName, selectTablesParams.dsnName, selectTablesParams.dsnDriver, selectTablesParams.driverName);
		}

		/// <summary>
		/// Builds the same URLs as the add case with the relation index appended as a final
		/// relationIdx value, so index 2 yields relationIdx=2 after driverName.
		/// </summary>
		public static string GetRedirectAddressForEdit(SelectTablesParams selectTablesParams, int relationIdx)
		{
			if(selectTablesParams.cmd == ECmd.createDict)
				return Utils.BuildUrl("~/admin/DictTableRelationDetails.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&relationIdx={3}", selectTablesParams.dsnName, selectTablesParams.dsnDriver, selectTablesParams.driverName, relationIdx);

			string strCmd = (selectTablesParams.cmd == ECmd.update)? "update" : "based";
			return Utils.BuildUrl("~/admin/DictTableRelationDetails.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&relationIdx={5}", strCmd, selectTablesParams.dictName, selectTablesParams.dsnName, selectTablesParams.dsnDriver, selectTablesParams.driverName, relationIdx);
		}
		public override string GetMenuTitle()
		{
			return DictTableRelationDetails1.GetMenuTitle();
		}
	}
}
