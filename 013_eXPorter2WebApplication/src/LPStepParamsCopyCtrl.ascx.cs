/*
 * Edits a copy step for the LP designer from inside the LPStepParamsCopy page, whose parameters it
 * reads. On the first request it binds the LPStepProc_Copy child. OK appends the child's line to
 * LPManager.LPLines and returns to the designer. Cancel clears the child's session state and goes
 * either to a local "back" URL or to the designer. Sequence, Tag and IDProcess always throw, so
 * callers of this control must not read them.
 */
using System;
using System.Web.UI;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.lp;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class LPStepParamsCopyCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected System.Web.UI.WebControls.Label lblTitle1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected eXPorter2WebApplication.controls.LPStepProc_Copy LPStepProc_Copy1;
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Button ButtonCancel;
        protected System.Web.UI.WebControls.Button ButtonOK;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Missing parameters send the user to the designer's default address.
            if (Parameters == null)
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
                
            }
            // Binding only on the first request keeps the user's edits across postbacks.
            if (!IsPostBack)
            {
                LPStepProc_Copy1.MyDataBind();
            }
        }
        /// <summary>
        /// The cast ties this control to the LPStepParamsCopy page; hosted on any other page,
        /// reading Parameters throws InvalidCastException.
        /// </summary>
        private LPStepParamsCopyParams Parameters
        {
            get
            {
                return ((LPStepParamsCopy)Page).Parameters;
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Failed page validation, or a false result from the child's own OK check, returns
                // without leaving the page, so the user stays on the form.
                if (!Page.IsValid)
                {
                    return;
                }
                if (!this.LPStepProc_Copy1.OnButtonOKClick())
                {
                    return;
                }
                // The line is taken from the child before its session state is cleared and the
                // redirect happens.
                LPManager.LPLines.Add(LPStepProc_Copy1.GetLine());
                LPStepProc_Copy1.ClearSessionParamState();
                HistoryManager.Redirect(
                    LPDesigner.GetRedirectAddress((LPDesignerParams)Parameters)
                );
            }
            catch (Exception ex)
            {
                // Any exception is shown as an alert anchored on the clicked button instead of
                // reaching the page.
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                LPStepProc_Copy1.ClearSessionParamState();
                HistoryManager.OnCancelButtonClick();
                // "back" is followed only when IsLocalUrl accepts it; otherwise the designer
                // address built from the parameters is used.
                if (IsLocalUrl(Parameters.back))
                {
                    Response.Redirect(Parameters.back);
                }
                else
                {
                    HistoryManager.Redirect(
                        LPDesigner.GetRedirectAddress(Parameters)
                    );
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            return !string.IsNullOrEmpty(url)
                && !url.StartsWith("//")
                && !url.StartsWith("/\\")
                && !url.StartsWith("\\")
                && Uri.IsWellFormedUriString(url, UriKind.Relative);
        }

        public int? Index
        {
            get
            {
                return Parameters.index;
            }
        }

        /// <summary>
        /// A copy step has no step index, so this is always null.
        /// </summary>
        public int? StepIndex
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Reading Sequence always throws an Exception whose message is the "SequenceException"
        /// global resource, or empty when that resource is missing; Tag and IDProcess below follow
        /// the same pattern with their own resource keys.
        /// </summary>
        public int? Sequence
        {
            get
            {
                string ex = string.Empty;
                object x = GetGlobalResourceObject("WebResources", "SequenceException");
                if (x != null)
                {
                    ex = x.ToString();
                }
                throw new Exception(ex);
            }
        }

        public int? Tag
        {
            get
            {
                string ex = string.Empty;
                object x = GetGlobalResourceObject("WebResources", "TagException");
                if (x != null)
                {
                    ex = x.ToString();
                }
                throw new Exception(ex);
            }
        }

        public string Path
        {
            get
            {
                return Parameters.path;
            }
        }

        public int IDProcess
        {
            get
            {
                string ex = string.Empty;
                object x = GetGlobalResourceObject("WebResources", "IDProcessException");
                if (x != null)
                {
                    ex = x.ToString();
                }
                throw new Exception(ex);
            }
        }
        
        /// <summary>
        /// Returns the local "MenuTitle" resource as text, or an empty string when it is absent.
        /// </summary>
        public string GetMenuTitle()
        {
            string retVal = string.Empty;
            object localMenuTitle = GetLocalResourceObject("MenuTitle");
            if (localMenuTitle != null)
            {
                retVal = localMenuTitle.ToString();
            }
            return retVal;
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
