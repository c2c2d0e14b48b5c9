/*
 * Hosts the second dashboard import step control and takes its title from it. Its address carries
 * the index together with the dashboard import type, written as an integer.
 */
#region Using Directives


using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;


#endregion


namespace eXPorter2WebApplication
{
    public class ImportDashStep2 : ImportPage<ImportParams>
    {
        #region Control Members

        protected ImportDashStep2Ctrl ImportDashStep2_1;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, System.EventArgs e)
        {
            SetTitle(ImportDashStep2_1.GetPageTitle());
        }

        #endregion

        #region Public Static Methods
        public static string GetRedirectAddress(int index)
        {
            return string.Format("~/admin/ImportDashStep2.aspx?index={0}&importType={1}", index, (int)EImportType.Dashboard);
        }



        #endregion
    }
}
