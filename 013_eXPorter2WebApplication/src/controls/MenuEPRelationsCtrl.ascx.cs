using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    /// <summary>
    /// This control holds a row with two options: 
    /// 1. add tables/views to be used in the new relation
    /// 2. select that the system should propose relations based on names and data
    /// </summary>
    public partial class MenuEPRelationsCtrl : eXPorter2Control
    {

        #region Handlers

        protected void LinkButtonAddTables_Click(object sender, EventArgs e)
        {
            try
            {
                // This control is only valid on a Relations page. On any other page the "as" cast
                // yields null, and reading Parameters throws, which the catch turns into an alert.
                HistoryManager.Redirect(AddTablesViews.GetRedirectAddress((this.Page as Relations).Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void LinkButtonPropose_Click(object sender, EventArgs e)
        {
            try
            {

                // PrepareForRedirect must run before the address is built, because the index it
                // returns is embedded in the address so the target page can find what was stored.
                // Reversing the two calls would build the address without that index.
                int parameterStorageIndex = ProposeRelations.PrepareForRedirect();
                // As with installation, this redirect passes true, unlike the add-tables link.
                HistoryManager.Redirect(ProposeRelations.GetRedirectAddress((this.Page as Relations).Parameters, parameterStorageIndex), true);

            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
