/*
 * Shows a report preview inside the Preview page and wires the page menu's export link to this
 * control. Each request checks the page parameters first; without them the user is sent to the
 * designer for their default dictionary. Menu delegates are attached on every request, but the
 * preview is only bound on first load. Export goes to the results page and Close returns to the
 * designer, both using the same parameters.
 */
using System;
using System.Web.UI;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class PreviewCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing parameter set leaves no preview context, so the user is redirected instead
            // of rendering.
            if (Parameters == null)
            {
                HistoryManager.Redirect(
                    EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            // Control instances are rebuilt on every request, so the export delegate is set again
            // on postbacks too.
            SetMenuDelegates();

            if (!IsPostBack)
            {
                try
                {
                    Preview1.Visible = true;
                    // Binding happens only on the first load; postbacks rely on the preview's own
                    // state.
                    Preview1.MyDataBind();
                }
                catch (Exception ex)
                {
                    WebUtils.Alert(MyError.Print(ex), "error", this);
                }
            }
        }

        #region Page Parameters
        private PreviewParams Parameters
        {
            get
            {
                return ((Preview)this.Page).Parameters;
            }
        }
        #endregion

        #region Menu Presentation Logic
        private void SetMenuDelegates()
        {
            // The menu can be null, and in that case no delegate is attached.
            MenuPreviewCtrl menu = ((Preview)this.Page).GetMenu();
            if (menu != null)
            {
                menu.linkExportDelegate = new MenuEPDesignerCtrl.MenuLinkDelegate(this.OnLinkExportClick);
            }
        }
        #endregion

        #region Menu Presenter Logic

        private void OnLinkExportClick()
        {
            HistoryManager.Redirect(ExportResults.GetRedirectAddress(Parameters), true);
        }

        #endregion

        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(
                    EPDesigner.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        #region Menu Content Related

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
                title = o.ToString();

            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
