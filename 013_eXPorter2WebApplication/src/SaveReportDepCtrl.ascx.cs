/*
 * Code-behind for the page shown when saving a report or view reports dependency problems. The
 * outcome is read from a static result on SaveViewCtrl or SaveEPCtrl, chosen by
 * Parameters.repairView. Its messages fill DictDependencyList1, and its CanRepair decides whether
 * Repair is enabled. Repair applies the fix to the current designer report and stays on the page
 * with an alert if the fix fails. Every exit goes through GoBack, which clears both stored results
 * before redirecting.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SaveReportDepCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }


            if (!this.IsPostBack)
            {
                this.MyDataBind();
                this.Page.SetFocus(this.ButtonBack);
            }
        }
        private SaveReportDepParams Parameters
        {
            get
            {
                return ((SaveReportDep)this.Page).Parameters;
            }
        }

        private ReportUpdateResult UpdateResult
        {
            get
            {
                if (this.Parameters.repairView) return SaveViewCtrl.LastViewUpdateResult;
                return SaveEPCtrl.LastEPUpdateResult;
            }
        }
        /// <summary>
        /// With no stored result there is nothing to list, so the first load redirects straight
        /// back.
        /// </summary>
        private void MyDataBind()
        {
            var ur = this.UpdateResult;
                if (ur != null)
                {
                    this.DictDependencyList1.MyDataBind(ur.Messages);
                    this.ButtonRepair.Enabled = ur.CanRepair();
                }
                else
                {
                    this.GoBack();
                }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }

        }
        protected void ButtonRepair_Click(object sender, EventArgs e)
        {
            try
            {
                var ur = this.UpdateResult;
                if (ur != null)
                {

                    // The report id, names and TReport flag come from the designer managers.
                    // IDReport.Value throws if no report id is set, and the catch below turns that
                    // into an alert.
                    eXPorter2Logic.IRepairResult res = ur.Repair(DesignerManager.IDReport.Value, DesignerParamsManager.reportName, DesignerParamsManager.dictName, DesignerParamsManager.reportType == eXPorter2Common.EReport.TReport);
                    // A non-null result describes a failed repair, so it is shown and the page
                    // stays. Success, or a missing update result, leads back.
                    if (res != null)
                    {
                        string message = res.Print();
                        WebUtils.Alert(message, "repairFailed", this.ButtonRepair);

                        return;
                    }
                }
                this.GoBack();  
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }
        private void GoBack()
        {
            WebLogic.HistoryManager.OnCancelButtonClick();

            // Both results are cleared, whichever one was used, so a later visit without a new
            // save finds none and returns at once.
            SaveEPCtrl.LastEPUpdateResult = null;
            SaveViewCtrl.LastViewUpdateResult = null;
            // An explicit goBackUrl on this site overrides the default designer address.
            if (Parameters.goBackUrl != null && this.IsLocalUrl(Parameters.goBackUrl)) this.Response.Redirect(Parameters.goBackUrl);
            else this.Response.Redirect(EPDesigner.GetRedirectAddress(this.Parameters));
        }
        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\")) return false;
            if (url.StartsWith("/")) return true;
            Uri abs;
            if (Uri.TryCreate(url, UriKind.Absolute, out abs))
                return string.Equals(abs.Host, this.Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            return true;
        }
        public string GetMenuTitle()
        {
            string ret = string.Empty;
            object o = this.GetLocalResourceObject("MenuTitle");
            if (o != null) ret = o.ToString();
            return ret;
        }
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
