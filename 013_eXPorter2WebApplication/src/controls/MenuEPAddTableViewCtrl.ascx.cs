/*
 * Menu of three links that leave the add-tables-and-views page for the default dictionary, table
 * enquiry or table proposal pages. Each handler reads Parameters from the host page, which must be
 * AddTablesViews. On any other page the cast yields null, reading Parameters throws, and the catch
 * shows the error in an alert instead of navigating.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
    public partial class MenuEPAddTableViewCtrl : eXPorter2Control
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void LinkButtonDefDict_Click(object sender, EventArgs e)
        {
            try
            {
            	eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(DefaultDict.GetRedirectAddress((this.Page as AddTablesViews).Parameters));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }

        protected void LinkButtonTableEnquiry_Click(object sender, EventArgs e)
        {
            try
            {
            	eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(TableEnquiry.GetRedirectAddress((this.Page as AddTablesViews).Parameters));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }

        protected void LinkButtonPropose_Click(object sender, EventArgs e)
        {
            try
            {
                // PrepareForRedirect must run first because the record count it returns is part of
                // the redirect address built on the next line.
                int recordCount = ProposeTables.PrepareForRedirect();
              	eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(ProposeTables.GetRedirectAddress((this.Page as AddTablesViews).Parameters, recordCount));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }
    }
}
