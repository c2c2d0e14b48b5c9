/*
 * Code-behind control for the FTP-file step of the LP designer; it binds the FTP step editor on
 * first load. OK validates the page and the editor, adds the editor's line to LPManager.LPLines,
 * clears the editor's session state and returns to the designer. Cancel clears that state and
 * returns to the back address when IsLocalUrl accepts it. The step-interface members read from the
 * parameters, while Sequence, Tag and IDProcess throw exceptions whose messages come from the
 * WebResources resources.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ServiceModel;

using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;

using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class LPStepParamsFtpFileCtrl : eControl
    {
        protected System.Web.UI.WebControls.Label lblTitle1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected eXPorter2WebApplication.controls.LPStepProc_FtpFile LPStepProc_FtpFile1;
        protected System.Web.UI.WebControls.Button ButtonCancel;
        protected System.Web.UI.WebControls.Button ButtonOK;


        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no back address or step data, so the user is returned to
            // the designer page.
            if(this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }

            if(!IsPostBack)
            {
                LPStepProc_FtpFile1.MyDataBind();
            }
        }

        LPStepParamsFtpFileParams Parameters
        {
            get { return ((LPStepParamsFtpFile)this.Page).Parameters; }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if(Page.IsValid)
                {
                    // When the editor rejects the input, the user stays on the page and nothing is
                    // added.
                    if(!LPStepProc_FtpFile1.OnButtonOKClick())
                    {
                        return;
                    }

                    LPManager.LPLines.Add(LPStepProc_FtpFile1.GetLine());

                    // Cleared only after GetLine has read the line into the LP line list.
                    LPStepProc_FtpFile1.ClearSessionParamState();

                    //originalmente redirecionava para backToStepIndex, agora nao tenho step index
                    WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
                }
            }
            catch(Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // State is cleared before leaving, whichever address is chosen afterwards.
                LPStepProc_FtpFile1.ClearSessionParamState();
                WebLogic.HistoryManager.OnCancelButtonClick();
                // back comes from the request, so a value that IsLocalUrl rejects falls back to
                // the designer page.
                if(IsLocalUrl(this.Parameters.back))
                {
                    Response.Redirect(this.Parameters.back);
                }
                else
                {
                    WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
                }
            }
            catch(Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        /// <summary>
        /// Same rule as the other IsLocalUrl copies: empty input, control characters, leading
        /// whitespace and "//" or "/\" prefixes fail, and "~/" is reduced to "/" first.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if(string.IsNullOrEmpty(url))
            {
                return false;
            }
            foreach(char c in url)
            {
                if(char.IsControl(c))
                {
                    return false;
                }
            }
            if(url.StartsWith("~/"))
            {
                url = url.Substring(1);
            }
            if(url[0] == '/' || url[0] == '\\')
            {
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            Uri uri;
            return !char.IsWhiteSpace(url[0]) && Uri.TryCreate(url, UriKind.Relative, out uri);
        }

        #region ILPStepProc Members

        public int? Index
        {
            get { return this.Parameters.index; }
        }

        public int? StepIndex
        {
            // This step carries no step index.
            get { return null; }
        }

        /// <summary>
        /// Not available for this step: reading it always throws, with an empty message when the
        /// SequenceException resource is missing.
        /// </summary>
        public int? Sequence
        {
            get
            {
                string msg = string.Empty;
                object obj = GetGlobalResourceObject("WebResources", "SequenceException");
                if(obj != null)
                {
                    msg = obj.ToString();
                }
                throw new Exception(msg);
            }
        }

        /// <summary>
        /// Always throws, with the TagException resource as the message, or an empty message if
        /// that resource is absent.
        /// </summary>
        public int? Tag
        {
            get
            {
                string msg = string.Empty;
                object obj = GetGlobalResourceObject("WebResources", "TagException");
                if(obj != null)
                {
                    msg = obj.ToString();
                }
                throw new Exception(msg);
            }
        }

        public string Path
        {
            get { return this.Parameters.path; }
        }

        /// <summary>
        /// Always throws, using the IDProcessException resource text, or an empty message without
        /// it.
        /// </summary>
        public int IDProcess
        {
            get
            {
                string msg = string.Empty;
                object obj = GetGlobalResourceObject("WebResources", "IDProcessException");
                if(obj != null)
                {
                    msg = obj.ToString();
                }
                throw new Exception(msg);
            }
        }

        #endregion

        #region IMenuController Members

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public String GetMenuTitle()
        {
            string ret = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if(obj != null)
            {
                ret = obj.ToString();
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// May return null when the PageTitle resource is absent.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
