/*
 * Page for exporting report results in a user process, with titles taken from its hosted control;
 * GetRedirectAddress writes both flags as 1 or 0, so idReport 7 with suppressHeaders true and copy
 * false gives ?idReport=7&suppressHeaders=1&copy=0.
 */
using System;

namespace eXPorter2WebApplication
{
    public class ExportResultsUserProcess : eXPorter2Page<ExportResultsUserProcessParams>
    {
        protected ExportResultsUserProcessCtrl ExportResultsUserProcess1;

        protected void Page_Load(object sender, EventArgs e)
        {
           
            this.SetTitle(this.ExportResultsUserProcess1.GetPageTitle());
        }

        public static string GetRedirectAddress(int idReport, bool suppressHeaders, bool copy)
        {
            return String.Format("~/userProcess/ExportResultsUserProcess.aspx?idReport={0}&suppressHeaders={1}&copy={2}", idReport, suppressHeaders ? 1 : 0, copy ? 1 : 0);
        }


        public override string GetMenuTitle()
        {
            return ExportResultsUserProcess1.GetMenuTitle();
        }
    }
    
}
