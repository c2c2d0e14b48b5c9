/*
 * Control that lets the user pick an LP from SelectLP1 and open it, by row command or by the Open
 * button, then redirects to the LP designer for that LP. Both paths use ActualOpenLP, which closes
 * the current LP, stores the name in DesignerParamsManager, opens it through LPManager and records
 * it as the user's last used LP. Cancel returns to the designer with the page's parameters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication {
    public partial class OpenLPCtrl : eXPorter2Controls.eControl {
        protected void Page_Load(object sender, EventArgs e) {
            if (this.Parameters == null)
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            // The row delegate is set again on every load, and Open is enabled only when the list
            // has entries.
            SelectLP1.onRowCommandDelegate = OnLPRowClick;
            ButtonOpen.Enabled = !SelectLP1.IsEmpty;
        }

        private OpenLPParams Parameters {
            get { return ((OpenLP)this.Page).Parameters; }
        }

        private static void OnLPRowClick(string lpName) {
            ActualOpenLPAndRedirect(lpName);
        }

        public static void ActualOpenLPAndRedirect(string lpName) {
            OpenLPCtrl.ActualOpenLP(lpName);
            WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddressForOpeningLP(lpName));
        }

        protected void ButtonOpen_Click(object sender, EventArgs e) {
            try {
                string lpName = SelectLP1.GetSelectedLP();
                // A null selection does nothing and shows no message.
                if (lpName != null) {
                    // Failures while opening get their own alert prefixed with "Error opening LP:
                    // "; the outer catch covers failures from reading the selection.
                    try {
                        OpenLPCtrl.ActualOpenLP(lpName);
                        WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddressForOpeningLP(lpName));
                    }
                    catch (Exception ex45) {
                        WebUtils.Alert("Error opening LP: " + ex45.Message, "errorOpeningLP", ButtonOpen);
                    }
                }
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e) {
            try {
                WebLogic.HistoryManager.OnCancelButtonClick();
                Response.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        public static void ActualOpenLP(string lpName) {
            // The previous LP is closed before the new name is stored and opened, and the
            // last-used record is written only after OpenLP returns.
            LPDesignerCtrl.OnCloseLP();
            DesignerParamsManager.lpName = lpName;
            LPManager.OpenLP(lpName, true);
            SetLastOpenedLP(lpName);
        }

        private static void SetLastOpenedLP(string lpName) {
            try {
                eXPorter2DataRepo.models.user.RepoUser repo = new eXPorter2DataRepo.models.user.RepoUser();
                repo.SetLastUsedLPName(Current.user.UserName, lpName);
                repo.Save();
            }
            catch (Exception) {
                ;
            }
        }

        public string GetMenuTitle() {
            string retVal = string.Empty;
            object res = GetLocalResourceObject("MenuTitle");
            if (res != null)
                retVal = res.ToString();
            return retVal;
        }

        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
