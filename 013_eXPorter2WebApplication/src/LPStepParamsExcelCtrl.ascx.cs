/*
 * User control that edits the parameters of an Excel step in the step designer. The inner
 * LPStepProc_Excel1 control holds the editing state and validation; this control binds it on first
 * load, on OK appends the line it produces to LPManager.LPLines and returns to the designer, and
 * on Cancel discards the state and goes back. The ILPStepProc-style properties read the host
 * page's parameters, while Sequence, Tag and IDProcess throw, since this step has no such values.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Worker;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2DataSets;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Flan.Controls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class LPStepParamsExcelCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without gathered parameters there is nothing to edit, so the user is sent back to
            // the designer.
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }

            // Binding only on the first request keeps the values the user posted back from being
            // overwritten.
            if (!this.IsPostBack)
            {
                LPStepProc_Excel1.MyDataBind();
            }
        }
        
        /// <summary>
        /// Casts the hosting page, so this control only works inside an LPStepParamsExcel page; any
        /// other host fails with an invalid cast.
        /// </summary>
        private LPStepParamsExcelParams Parameters
        {
            get
            {
                return ((LPStepParamsExcel)this.Page).Parameters;
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved unless all page validators passed.
                if (this.Page.IsValid)
                {
                    // The inner control returns false when it rejects the input; the user stays on
                    // the page to correct it.
                    if (!LPStepProc_Excel1.OnButtonOKClick())
                    {
                        return;
                    }
            
                    // The line is appended to the shared LPLines list and its session-held editing
                    // state is cleared before the redirect, so a later visit starts empty.
                    LPManager.LPLines.Add(LPStepProc_Excel1.GetLine());

                    LPStepProc_Excel1.ClearSessionParamState();

                    HistoryManager.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
                }
            }
            catch (Exception ex)
            {

                // Any failure is shown to the user as an error alert next to the clicked button
                // instead of an error page.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel discards the session-held state first, so nothing half-edited survives
                // the cancelled visit.
                LPStepProc_Excel1.ClearSessionParamState();

                HistoryManager.OnCancelButtonClick();

                // The back address is followed only when IsLocalUrl accepts it; otherwise the user
                // lands on the designer.
                string back = this.Parameters.back;
                if (IsLocalUrl(back))
                {
                    Response.Redirect(back);
                }
                else
                {
                    HistoryManager.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
                }
            }
            catch (Exception ex)
            {

                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            string trimmed = url.Trim();
            for (int i = 0; i < trimmed.Length; i++)
            {
                if (char.IsControl(trimmed[i]))
                {
                    return false;
                }
            }
            // These prefixes are refused before the absolute-URI test, which would otherwise leave
            // them to be treated as relative.
            if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
            {
                return false;
            }
            Uri absolute;
            // Any string that Uri accepts as absolute, such as one with an http: scheme, makes the
            // method return false.
            return !Uri.TryCreate(trimmed, UriKind.Absolute, out absolute);
        }

        public int? Index
        {
            get
            {
                return this.Parameters.index;
            }
        }

        /// <summary>
        /// An Excel step edited here has no step index, so callers always get null.
        /// </summary>
        public int? StepIndex
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Reading this property always throws, with the localized "SequenceException" text or an
        /// empty message when the resource is missing; Tag and IDProcess below behave the same with
        /// their own resources.
        /// </summary>
        public int? Sequence
        {
            get
            {
                string exceptionMsg = string.Empty;
                object messageObj = GetGlobalResourceObject("WebResources", "SequenceException");
                if (messageObj != null)
                {
                    exceptionMsg = messageObj.ToString();
                }
                throw new Exception(exceptionMsg);
            }
        }

        public int? Tag
        {
            get
            {
                string exceptionMsg = string.Empty;
                object messageObj = GetGlobalResourceObject("WebResources", "TagException");
                if (messageObj != null)
                {
                    exceptionMsg = messageObj.ToString();
                }
                throw new Exception(exceptionMsg);
            }
        }

        public string Path
        {
            get
            {
                return this.Parameters.path;
            }
        }

        public int IDProcess
        {
            get
            {
                string exceptionMsg = string.Empty;
                object messageObj = GetGlobalResourceObject("WebResources", "IDProcessException");
                if (messageObj != null)
                {
                    exceptionMsg = messageObj.ToString();
                }
                throw new Exception(exceptionMsg);
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when the "MenuTitle" resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object messageObj = GetLocalResourceObject("MenuTitle");
            if (messageObj != null)
            {
                title = messageObj.ToString();
            }
            return title;
        }

        /// <summary>
        /// Returns the raw resource object, which may be null; the page's SetTitle receives it
        /// unchanged.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
