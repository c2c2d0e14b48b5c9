/*
 * Lists the active users other than the system administrator in GridViewUsers, with the row filter
 * and title text chosen by the concrete type of the hosting page. A Next row command redirects to
 * a per-user page for that page type, passing the page's Parameters and the user name. The back
 * button calls HistoryManager.OnCancelButtonClick and returns to the matching step-one page.
 * GetDataTable is attached as the grid's data delegate on every load, while binding and focus
 * happen on the first load only.
 */
using System;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using System.Data;

namespace eXPorter2WebApplication.controls
{
    public partial class SecurityStep2Ctrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned on every request because each request gets a new control instance, so the
            // delegate from a previous request is not kept.
            GridViewUsers.GetDataTableDelegate = GetDataTable;
            if (!IsPostBack)
            {
                MyDataBind();
                this.Page.SetFocus(GridViewUsers);
            }
        }

        private void MyDataBind()
        {
            GridViewUsers.MyDataBind();
            MyDataBindLabels();
        }

        private void MyDataBindLabels()
        {
            string repSecText = "";
            // Dict pages use the local DictionaryText resource, or an empty string if it is
            // missing. The other known page types use fixed strings, and any other page type
            // throws with the SecurityPageException resource text.
            if (this.Page is SecurityStep2Dict)
            {
                repSecText =
                    this.GetLocalResourceObject("DictionaryText") != null ? this.GetLocalResourceObject("DictionaryText").ToString()
                    : string.Empty;
            }
            else if (this.Page is SecurityStep2LP)
            { repSecText = "LP"; }
            else if (this.Page is SecurityStep2Dash)
            { repSecText = "Dashboard"; }
            else if (this.Page is SecurityStep2EP)
            { repSecText = "EP"; }
            else if (this.Page is SecurityStep2Drilldown)
            { repSecText = "Drilldown"; }
            else if (this.Page is SecurityStep2DrilldownSet)
            { repSecText = "Drilldown Set"; }
            else
            {
                string errText = this.GetLocalResourceObject("SecurityPageException") != null ? this.GetLocalResourceObject("SecurityPageException").ToString() : string.Empty;
                throw new Exception(errText);
            }
            // LabelTitle.Text is used as a format string, with {0} replaced by repSecText. This
            // happens once, through the first-load bind.
            this.LabelTitle.Text = string.Format(this.LabelTitle.Text, repSecText);
        }

        private DataTable GetDataTable()
        {
            dsViewDict.ViewUsersDataTable dt = CManagerUsers.GetViewUsers();
            // The base filter keeps rows whose active column equals 1 and whose user name differs
            // from Constants.sysAdminUserName.
            string rowFilter = String.Format("{0}=1 AND {1}<>'{2}'", dt.ActiveColumn.ColumnName, dt.UserNameColumn.ColumnName, Constants.sysAdminUserName);

            // LP and EP pages also require a non-null ARTReportRole. Dash pages require a non-null
            // ARTDashboardUserType and show grid column 3 instead of column 2. Dict, Drilldown and
            // DrilldownSet pages add no condition.
            if (!(this.Page is SecurityStep2Dict))
            {
                if (this.Page is SecurityStep2LP)
                { rowFilter += String.Format(" AND {0} IS NOT NULL", dt.ARTReportRoleColumn.ColumnName); }
                else if (this.Page is SecurityStep2Dash)
                {
                    this.GridViewUsers.Columns[2].Visible = false;
                    this.GridViewUsers.Columns[3].Visible = true;
                    rowFilter += String.Format(" AND {0} IS NOT NULL", dt.ARTDashboardUserTypeColumn.ColumnName);
                }
                else if (this.Page is SecurityStep2EP)
                { rowFilter += String.Format(" AND {0} IS NOT NULL", dt.ARTReportRoleColumn.ColumnName); }
            }

            // The filter is handed to the grid, and dt itself is returned unfiltered.
            GridViewUsers.RowFilter = rowFilter;
        
            return dt;
        }

        protected void GridViewUsers_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            // CommandArgument carries the user name. Drilldown and DrilldownSet pages have no
            // branch, so Next does nothing there.
            if (e.CommandName == "Next")
            {
                string userName = e.CommandArgument.ToString();

                if (this.Page is SecurityStep2Dict)
                { WebLogic.HistoryManager.Redirect(SecurityDictUser.GetRedirectAddress(((SecurityStep2Dict)this.Page).Parameters, userName)); }
                else if (this.Page is SecurityStep2LP)
                { WebLogic.HistoryManager.Redirect(SecurityLPUser.GetRedirectAddress(((SecurityStep2LP)this.Page).Parameters, userName)); }
                else if (this.Page is SecurityStep2Dash)
                { WebLogic.HistoryManager.Redirect(SecurityDashUser.GetRedirectAddress(((SecurityStep2Dash)this.Page).Parameters, userName)); }
                else if (this.Page is SecurityStep2EP)
                { WebLogic.HistoryManager.Redirect(SecurityStep3EPUser.GetRedirectAddress(((SecurityStep2EP)this.Page).Parameters, userName)); }
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Called before the redirect. Any exception from it, from a Parameters cast or
                // from a redirect is caught and shown through WebUtils.Alert.
                WebLogic.HistoryManager.OnCancelButtonClick();

                if (this.Page is SecurityStep2Dict)
                { Response.Redirect(SecurityStep1Dict.GetRedirectAddress((SecurityStep1DictParams)((SecurityStep2Dict)this.Page).Parameters)); }
                else if (this.Page is SecurityStep2LP)
                { Response.Redirect(SecurityStep1LP.GetRedirectAddress((SecurityStep1LPParams)((SecurityStep2LP)this.Page).Parameters)); }
                else if (this.Page is SecurityStep2Dash)
                { Response.Redirect(SecurityStep1Dash.GetRedirectAddress((SecurityStep1DashParams)((SecurityStep2Dash)this.Page).Parameters)); }
                else if (this.Page is SecurityStep2EP)
                { Response.Redirect(SecurityStep1EP.GetRedirectAddress((SecurityStep1EPParams)((SecurityStep2EP)this.Page).Parameters)); }
                else if (this.Page is SecurityStep2Drilldown)
                { Response.Redirect(SecurityStep1Drilldown.GetRedirectAddress((SecurityStep1DrilldownParams)((SecurityStep2Drilldown)this.Page).Parameters)); }
                else if (this.Page is SecurityStep2DrilldownSet)
                { Response.Redirect(SecurityStep1DrilldownSet.GetRedirectAddress((SecurityStep1DrilldownSetParams)((SecurityStep2DrilldownSet)this.Page).Parameters)); }
            }
            #region catch & finally

            catch (Exception ex)
            { WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control); }

            #endregion
        }
    }
}
