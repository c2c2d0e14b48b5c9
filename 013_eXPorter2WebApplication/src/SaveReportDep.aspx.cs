/*
 * Hosts the control that saves report dependencies in the designer. Links encode repairView as "1"
 * or "0" and may add a URL-encoded goBackUrl. SaveReportDepParams.Gather requires repairView and
 * treats goBackUrl as optional.
 */
using System;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class SaveReportDep
        : eXPorter2Page<SaveReportDepParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SaveReportDep1.GetPageTitle());
        }

        static public string GetRedirectAddress(EPDesignerParams pars, bool repairView)
        {
            return string.Format("~/designer/SaveReportDep.aspx{0}&repairView={1}", pars.Print(), repairView ? "1" : "0");
        }

        static public string GetRedirectAddress(EPDesignerParams pars, bool repairView, string goBackUrl)
        {
            return string.Format("~/designer/SaveReportDep.aspx{0}&repairView={1}&goBackUrl={2}", pars.Print(), repairView ? "1" : "0", Utils.UrlEncode(goBackUrl));
        }

        public override string GetMenuTitle()
        {
            return SaveReportDep1.GetMenuTitle();
        }
    }

    public class SaveReportDepParams : EPDesignerParams
    {
        public bool repairView;
        public string goBackUrl;

        public override bool Gather()
        {
            string repairViewStr, goBackUrlStr;

            // Any non-blank repairView is accepted, but only "1" means true, so "0" or "true" give
            // false. A blank or missing value makes Gather fail.
            repairViewStr = WebUtils.Request("repairView");
            if (repairViewStr != null && repairViewStr.Trim() != string.Empty)
            {
                repairView = repairViewStr == "1";
            }
            else
            {
                return false;
            }

            // A blank goBackUrl leaves the field unset, which is null by default.
            goBackUrlStr = WebUtils.Request("goBackUrl");
            if (goBackUrlStr != null && goBackUrlStr.Trim() != string.Empty)
            {
                goBackUrl = goBackUrlStr;
            }

            return base.Gather();
        }
    }
}
