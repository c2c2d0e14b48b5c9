/*
 * Result screen shown after a dictionary export. It looks up the export settings kept in session
 * by the index in its parameters, lists the exported dictionary names and links to the produced
 * file. Missing parameters or missing settings send the user back. Each exit shown here goes
 * through GoBack, which clears the export state in ExportDict before returning to the main panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2Common.exportImport;

using eXPorter2Controls;
using eXPorter2Utils;
namespace eXPorter2WebApplication
{
    public partial class ExportDictResultCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                this.GoBack();
            }
            
            if (!this.IsPostBack)
            { 
                this.MyDataBind();
            }
        }

 
        #region Properties
        private ExportDictResultParams Parameters
        {
            get { return (this.Page as ExportDictResult).Parameters; }
        }
        #endregion

        #region MyDataBind
        private void MyDataBind()
        {
            // Settings are looked up by Parameters.index; when none are found the screen leaves
            // instead of binding.
            DictExportSettings exportOptions = ExportDict.GetExportOptionsFromSession(this.Parameters.index);
            if (exportOptions == null)
            {
                this.GoBack();
                return;
            }

            this.MyDataBind(exportOptions);
        }
        /// <summary>
        /// The repeater lists exportOptions.dictNames. The text link and the image link share one
        /// download address built from the folder and filename, and the link text is the filename.
        /// </summary>
        private void MyDataBind(DictExportSettings exportOptions)
        {
            this.RepeaterDicts.DataSource = exportOptions.dictNames;
            this.RepeaterDicts.DataBind();

            string redAddrFile = DownloadFile.GetRedirectAddress_userData(exportOptions.folder, exportOptions.filename, false);

            this.LinkDownload.Text = exportOptions.filename;
            this.LinkDownload.NavigateUrl = redAddrFile;

            this.HyperLinkImg.NavigateUrl = redAddrFile;
        }
        #endregion

        #region event handlers

        protected void ButtonDone_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        #endregion

        #region IMenuTitle Members

        /// <summary>
        /// Get Name Control
        /// </summary>
        /// <returns></returns>
        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                menuTitle = obj.ToString();
            }
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
        #endregion

        private void GoBack()
        {
            // ExportDict.Clear runs before the redirect, so the stored export settings do not
            // outlive this screen.
            ExportDict.Clear();

            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }
    }
}
