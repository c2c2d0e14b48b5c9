/*
 * Menu for the computed-fields page, with links back to the EP designer and on to the criteria
 * panel; both links carry the hosting page's designer parameters.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;
using Resources;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    public partial class MenuComputedFieldsCtrl : eXPorter2Control
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // On first load the criteria link is disabled when the report has no items or no
                // output columns.
                if (EPDesignerCtrl.GetReportItemsCount() == 0 || !EPDesignerCtrl.HasOutputColumns())
                {
                    LinkButtonCriterias.Enabled = false;
                }
            }
        }

        protected void LinkButtonDesigner_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Parameters));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkButtonCriterias_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(CriteriaPanel.GetRedirectAddress(Parameters));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// The hosting page must implement IEPDesignerParamsOwner; otherwise the cast yields null
        /// and reading the property throws.
        /// </summary>
        private EPDesignerParams Parameters { get { return (this.Page as IEPDesignerParamsOwner).EPDesignerParameters; } }
    }
}
