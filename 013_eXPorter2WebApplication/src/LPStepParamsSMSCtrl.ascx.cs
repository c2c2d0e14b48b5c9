/*
 * User control of the SMS step page. On first load it binds LPStepProc_SMS1, and on OK it adds the
 * line that control builds to LPManager.LPLines before returning to the LP designer. Parameters
 * are read from the hosting LPStepParamsSMS page, so the control only works on that page; when
 * they are null it redirects to the designer. Cancel clears the step's session state, then goes to
 * the back address when IsLocalUrl accepts it, otherwise to the designer. Sequence, Tag and
 * IDProcess always throw with a localized message, and StepIndex is always null.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Logic.lp;
using eXPorter2Common;
using eXPorter2Logic;

namespace eXPorter2WebApplication {
    public partial class LPStepParamsSMSCtrl : eXPorter2Controls.eControl {
        protected void Page_Load(object sender, EventArgs e) {
            if (this.Parameters == null)
                WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            if (!IsPostBack)
                LPStepProc_SMS1.MyDataBind();
        }

        private LPStepParamsSMSParams Parameters {
            get { return ((LPStepParamsSMS)this.Page).Parameters; }
        }

        protected void ButtonOK_Click(object sender, EventArgs e) {
            try {
                if (Page.IsValid) {
                    // When OnButtonOKClick returns false the handler stops here, so nothing is
                    // added and the session state stays. Otherwise the line is added before the
                    // session state is cleared.
                    if (!LPStepProc_SMS1.OnButtonOKClick())
                        return;

                    LPManager.LPLines.Add(LPStepProc_SMS1.GetLine());
                    LPStepProc_SMS1.ClearSessionParamState();
                    WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
                }
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e) {
            try {
                LPStepProc_SMS1.ClearSessionParamState();
                WebLogic.HistoryManager.OnCancelButtonClick();

                if (IsLocalUrl(Parameters.back))
                    Response.Redirect(Parameters.back);
                else
                    Response.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private static bool IsLocalUrl(string url) {
            if (string.IsNullOrEmpty(url))
                return false;
            string path = url.StartsWith("~") ? url.Substring(1) : url;
            if (path.StartsWith("/"))
                return path.Length == 1 || (path[1] != '/' && path[1] != '\\');
            if (path.StartsWith("\\"))
                return false;
            Uri uri;
            return !Uri.TryCreate(path, UriKind.Absolute, out uri);
        }

        public int? Index {
            get {
                return Parameters.index;
            }
        }

        public int? StepIndex {
            get {
                return null;
            }
        }

        public int? Sequence {
            get {
                string ret = string.Empty;
                // A missing resource leaves the message empty, but the exception is thrown either
                // way; Tag and IDProcess below follow the same pattern.
                object res = GetGlobalResourceObject("WebResources", "SequenceException");
                if (res != null)
                    ret = res.ToString();
                throw new Exception(ret);
            }
        }

        public int? Tag {
            get {
                string ret = string.Empty;
                object res = GetGlobalResourceObject("WebResources", "TagException");
                if (res != null)
                    ret = res.ToString();
                throw new Exception(ret);
            }
        }

        public string Path {
            get {
                return Parameters.path;
            }
        }

        public int IDProcess {
            get {
                string ret = string.Empty;
                object res = GetGlobalResourceObject("WebResources", "IDProcessException");
                if (res != null)
                    ret = res.ToString();
                throw new Exception(ret);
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
