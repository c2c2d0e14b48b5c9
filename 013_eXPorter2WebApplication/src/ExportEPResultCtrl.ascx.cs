/*
 * Shows the result of an EP export run. It reads the export settings saved in session under the
 * page's index and lists each exported report's EP name and dictionary name in a repeater. It also
 * points both the text link and the image link at the produced file. When the page parameters or
 * the stored settings are missing, GoBack clears the export state and returns to the main panel.
 * The Done button does the same.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class ExportEPResultCtrl : eControl
    {
        protected Label lblSelectDSN;
        protected Label Label1;
        protected Repeater RepeaterEPs;
        protected Label Label3;
        protected Label Label4;
        protected HyperLink HyperLinkImg;
        protected Image ImageDownload;
        protected HyperLink LinkDownload;
        protected Button ButtonBack;

        /// <summary>
        /// A missing Parameters object means there is no session index to read settings from, so
        /// the user is sent back first. Binding runs only on the first request, because the
        /// repeater keeps its rows across postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                GoBack();
            }

            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Casts the hosting page to ExportEPResult. If the control is placed on any other page,
        /// this cast throws.
        /// </summary>
        private ExportEPResultParams Parameters
        {
            get { return ((ExportEPResult)this.Page).Parameters; }
        }

        /// <summary>
        /// The settings can be gone from session, for example after another export cleared them. In
        /// that case the user is sent back instead of binding.
        /// </summary>
        private void MyDataBind()
        {
            EPExportSettings exportOptions = ExportEP.GetExportOptionsFromSession(Parameters.index);
            if (exportOptions == null)
            {
                GoBack();
                return;
            }
            MyDataBind(exportOptions);
        }

        /// <summary>
        /// Builds a two-column table with one row per exported report id, in the order the ids are
        /// stored. Each name pair comes from the full EP list.
        /// </summary>
        private void MyDataBind(EPExportSettings exportOptions)
        {
            dsViewReport.ViewEPListDataTable epList = CManagerReport.GetWholeEPList();
            DataTable dt = new DataTable();
            dt.Columns.Add("EPName");
            dt.Columns.Add("DictName");
            foreach (int idReport in exportOptions.idReports)
            {
                // The Select filter reads "IDReport=5" for report id 5. Taking [0] needs the id to
                // still exist in the EP list, or an IndexOutOfRangeException reaches the caller.
                dsViewReport.ViewEPListRow epRow = (dsViewReport.ViewEPListRow)epList.Select(string.Format("{0}={1}", epList.IDReportColumn.ColumnName, idReport))[0];
                DataRow row = dt.NewRow();
                row["EPName"] = epRow.EPName;
                row["DictName"] = epRow.DictName;
                dt.Rows.Add(row);
            }
            this.RepeaterEPs.DataSource = dt;
            this.RepeaterEPs.DataBind();

            {
                // One address, built from the stored folder and file name, serves both links. The
                // file name is also used as the link text.
                string min_Actual_href = DownloadFile.GetRedirectAddress_userData(
                      exportOptions.folder, exportOptions.filename, false);

                this.LinkDownload.Text = exportOptions.filename;
                this.LinkDownload.NavigateUrl = min_Actual_href;
                this.HyperLinkImg.NavigateUrl = min_Actual_href;
            }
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

        /// <summary>
        /// Export state is cleared before the redirect so that a later export starts fresh.
        /// </summary>
        private void GoBack()
        {
            ExportEP.Clear();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        /// <summary>
        /// Returns an empty string rather than null when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object value = GetLocalResourceObject("MenuTitle");
            if (value != null)
            {
                menuTitle = value.ToString();
            }
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
