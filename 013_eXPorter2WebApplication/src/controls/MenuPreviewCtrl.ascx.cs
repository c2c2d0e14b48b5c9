/*
 * Menu on the preview page that moves to the designer, criteria, variable list, computed fields
 * and settings pages, each through the history manager with the host Preview page's Parameters.
 * Export is not handled here: the host assigns linkExportDelegate and the click just invokes it.
 * Each handler catches its exceptions, formats them with MyError.Print and shows them in an alert,
 * so a failed navigation leaves the user on the preview.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
    public partial class MenuPreviewCtrl : eXPorter2Control
    {
        /// <summary>
        /// Assigned by the host page; when left null, clicking export does nothing. Fields are not
        /// kept between requests, so the host has to assign it on every request before postback
        /// events are raised.
        /// </summary>
        public MenuEPDesignerCtrl.MenuLinkDelegate linkExportDelegate;
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void LinkExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (linkExportDelegate != null)
                    linkExportDelegate.Invoke();
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }
        protected void LinkButtonDesigner_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer and criteria pages need the parameters cast to EPDesignerParams; a
                // parameter object of another type throws InvalidCastException, which the catch
                // reports as an alert.
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress((EPDesignerParams)(this.Page as Preview).Parameters));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }
        protected void LinkButtonCriterias_Click(object sender, EventArgs e)
        {
            try
            {
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(CriteriaPanel.GetRedirectAddress((EPDesignerParams)(this.Page as Preview).Parameters));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }

        protected void LinkButtonVariables_Click(object sender, EventArgs e)
        {
            try
            {
            	// The variable list, computed fields and settings pages take Parameters as they
            	// are, with no cast.
            	eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(VariableList.GetRedirectAddress((this.Page as Preview).Parameters));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }
        protected void LinkButtonCF_Click(object sender, EventArgs e)
        {
            try
            {
            	eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(ComputedFieldsList.GetRedirectAddress((this.Page as Preview).Parameters));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }
        protected void LinkButtonSettings_Click(object sender, EventArgs e)
        {
            try
            {
            	eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(Settings.GetRedirectAddress((this.Page as Preview).Parameters));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }
    }
}
