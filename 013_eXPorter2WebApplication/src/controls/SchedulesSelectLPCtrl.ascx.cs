/*
 * Lets the user pick an LP from the embedded SelectLP list for a schedule, then returns to
 * schedule maintenance. It serves two host pages, SchedulesSelectLP and
 * SchedulesSelectLPUserProcess. The chosen name is written into that page's Parameters, and the
 * matching maintenance page is opened with them. Both the Select button and the list's row command
 * end in ActualSelectLP; Cancel goes back without setting a name.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
    public partial class SchedulesSelectLPCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The delegate is a plain field, so it is reassigned on every request, postbacks
            // included, before the list's row command can be raised.
            SelectLP1.onRowCommandDelegate = new SelectLP.OnRowCommandDelegate(ActualSelectLP);

            ButtonSelect.Enabled = !SelectLP1.IsEmpty;

            if (!IsPostBack)
                this.Page.SetFocus(ButtonSelect);
        }

        protected void ButtonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                string selLPName = SelectLP1.GetSelectedLP();
                // With nothing selected the click does nothing.
                if (selLPName != null)
                {
                    ActualSelectLP(selLPName);
                }
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }

        }
        void ActualSelectLP(string lpName)
        {
            // Any host page other than SchedulesSelectLP is treated as
            // SchedulesSelectLPUserProcess.
            if (this.Page is SchedulesSelectLP)
            {
                (this.Page as SchedulesSelectLP).Parameters.selLPName = lpName;
            }
            else
            {
                (this.Page as SchedulesSelectLPUserProcess).Parameters.selLPName = lpName;
            }
            GoBack();
        }

        void GoBack()
        {
        	// The history manager is told first because Response.Redirect ends the response, so
        	// nothing after the redirect runs.
        	eXPorter2WebApplication.WebLogic.HistoryManager.OnCancelButtonClick();
            if (this.Page is SchedulesSelectLP)
            {
                Response.Redirect(MaintainSchedules.GetRedirectAddress((MaintainSchedulesParams)(this.Page as SchedulesSelectLP).Parameters));
            }
            else
            {
                Response.Redirect(MaintainSchedulesUserProcess.GetRedirectAddress((MaintainSchedulesUserProcessParams)(this.Page as SchedulesSelectLPUserProcess).Parameters));
            }
        }
    }
}
