/*
 * Shows the outcome of an LP export by reading the export settings stored in session under the
 * page's index, listing the exported LP names in a repeater and pointing two download links at the
 * produced file. Page_Load binds only on the first request, so postbacks restore the repeater and
 * links from view state. When the parameters or the session settings are missing, and when Done is
 * pressed, GoBack clears the ExportLP state and redirects to the main panel. GetMenuTitle and
 * GetPageTitle read local resources for the hosting ExportLPResult page.
 */
using System;
using System.Data;
using System.Web.UI;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ExportLPResultCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no index to look settings up with, so the user is sent
            // back to the main panel.
            if (Parameters == null)
                GoBack();

            if (!IsPostBack)
                MyDataBind();
        }

        /// <summary>
        /// The cast requires this control to sit on an ExportLPResult page; on any other page it
        /// throws InvalidCastException.
        /// </summary>
        private ExportLPResultParams Parameters
        {
            get
            {
                return ((ExportLPResult)Page).Parameters;
            }
        }

        private void MyDataBind()
        {
            // Null when the index from the query string has no session entry, in which case the
            // user is sent back instead of binding.
            LPExportSettings exportOptions = ExportLP.GetExportOptionsFromSession(Parameters.index);
            if (exportOptions == null)
            {
                GoBack();
                return;
            }

            MyDataBind(exportOptions);
        }

        private void MyDataBind(LPExportSettings exportOptions)
        {
            CManagerLP.GetWholeLPList();

            // A one-column table lets the repeater bind each name through the "LPName" field; an
            // empty lpNames list gives an empty repeater.
            DataTable dt = new DataTable();
            dt.Columns.Add("LPName");
            foreach (string item in exportOptions.lpNames)
            {
                DataRow dr = dt.NewRow();
                dr["LPName"] = item;
                dt.Rows.Add(dr);
            }

            RepeaterEPs.DataSource = dt;
            RepeaterEPs.DataBind();

            // The same URL serves the text link and the image link, and the file name doubles as
            // the link text.
            string link = DownloadFile.GetRedirectAddress_userData(exportOptions.folder, exportOptions.filename, false);
            LinkDownload.Text = exportOptions.filename;
            LinkDownload.NavigateUrl = link;
            HyperLinkImg.NavigateUrl = link;
        }

        protected void ButtonDone_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void GoBack()
        {
            // Export state is cleared before leaving on both paths that reach here: Done and
            // missing settings.
            ExportLP.Clear();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        #region public members
        /// <returns>
        /// Returns the name that should be displayed in the menu for the given page.
        /// </returns>
        public string GetMenuTitle()
        {
            // Falls back to an empty string rather than null when the resource is missing.
            string title = string.Empty;
            var resobj = GetLocalResourceObject("MenuTitle");
            if (resobj != null)
                title = resobj.ToString();
            return title;
        }
        /// <returns>
        /// Returns the title that should be displayed for the page.
        /// </returns>

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
