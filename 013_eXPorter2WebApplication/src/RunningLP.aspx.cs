/*
 * Page that runs an LP, opened either from the LP designer or from a user process. The
 * user-process URL sets usedInUserProcess=1. RunningLPParams.Gather uses that flag to choose
 * between reading only lpName and copy, or handing over to LPDesignerParams.Gather. On first load,
 * the page shows the IBuilder stylesheet control only in IBuilder running mode.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Utils;
using Logic = eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class RunningLP : eXPorter2Page<RunningLPParams>
    {
        protected PlaceHolder phCSSJS;
        protected HtmlGenericControl cssIBuilder;
        protected HtmlForm Form1;
        protected ScriptManager ScriptManager1;
        protected RunningLPCtrl RunningLP1;

        protected void Page_Load(object sender, EventArgs e)
        {
           
            this.SetTitle(this.RunningLP1.GetPageTitle());

            if (!IsPostBack)
            {
                // The control is hidden first and then shown only in IBuilder mode; this runs on
                // the first load only, not on postbacks.
                this.cssIBuilder.Visible = false;
                if (Logic.Current.exporterRunningMode == eXPorter2Common.ExporterMode.IBuilder)
                {
                    cssIBuilder.Visible = true;
                }
            }
        }

        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/RunningLP.aspx" + pars.Print();
        }

        public static string GetRedirectAddress(string lpName, bool copy)
        {
            return string.Format("~/lpDesigner/RunningLP.aspx?lpName={0}&usedInUserProcess=1&copy={1}", Utils.UrlEncode(lpName), copy ? 1 : 0);
        }



        public override string GetMenuTitle()
        {
            return RunningLP1.GetMenuTitle();
        }
    }


    public class RunningLPParams : LPDesignerParams
    {
        /// <summary>
        /// Only the string "1" sets this to true; any other value, or no value, leaves it false.
        /// </summary>
        public bool usedInUserProcess = false;
        public bool? copy = null;
        public string lpName = null;

        public override bool Gather()
        {
            string usedInUserProcessS = WebUtils.Request("usedInUserProcess");
            if (usedInUserProcessS != null && usedInUserProcessS.Trim() != String.Empty)
            {
                this.usedInUserProcess = usedInUserProcessS == "1";
            }

            // In the user-process branch, lpName and copy are optional and Gather always succeeds
            // without calling base.Gather, so the LPDesignerParams fields are not read.
            if (this.usedInUserProcess)
            {
                string lpName = WebUtils.Request("lpName");
                if (lpName != null && lpName.Trim() != String.Empty)
                {
                    this.lpName = lpName;
                }

                string copyS = WebUtils.Request("copy");
                if (copyS != null && copyS.Trim() != String.Empty)
                {
                    this.copy = copyS == "1";
                }

                return true;
            }

            return base.Gather();
        }
    }
    
}
