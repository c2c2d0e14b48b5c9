/*
 * Lets the user pick a folder in a file manager limited to folders, then hands its relative path
 * back to the saving step. Parameters come from the hosting ChooseFolder page, and Page_Load
 * redirects to the designer when they are missing. On first load it sets the filter and starting
 * folder. OK and Cancel both end in GoBack, which redirects using the same parameters and index.
 */
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2Logic;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication.controls;


namespace eXPorter2WebApplication
{
    public partial class ChooseFolderCtrl : eControl
    {
		protected void Page_Load(object sender, EventArgs e)
		{
			if (this.Parameters == null) {
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }
			
			if (!IsPostBack) {

				this.FileManagerControl1.extFilter = new ExtFilterKnown(EFSEntryType.folder);

                if (this.Parameters.folder != null) {
                    this.FileManagerControl1.relStartDir = this.Parameters.folder;
                }
            }
		}

        /// <summary>
        /// The cast throws InvalidCastException unless this control sits on a ChooseFolder page.
        /// </summary>
        private ChooseFolderParams Parameters {
            get { return ((ChooseFolder)this.Page).Parameters; }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try {
                this.GoBack();
            }
            catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }


        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try {
                string dir = this.FileManagerControl1.GetSelectedRelPath();
                // The index from the parameters tells SaveEPCtrl which entry receives the chosen
                // folder.
                SaveEPCtrl.SetFolder(dir, this.Parameters.index);
                this.GoBack();
            } 
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void GoBack()
        {
            WebLogic.HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(SaveEP.GetRedirectAddressBackFromChooseFileFolder(this.Parameters, this.Parameters.index));
        }

        /// <summary>
        /// Falls back to an empty string when the MenuTitle resource is missing, while GetPageTitle
        /// returns the raw resource object, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuTitle = String.Empty;
            object res = this.GetLocalResourceObject("MenuTitle");
            if (res != null) {
                menuTitle = res.ToString();
            }
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
