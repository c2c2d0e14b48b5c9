/*
 * Entry point for editing a drilldown set: it creates a fresh edit state for the set given by id,
 * stores it in the per-user provider and redirects to the items page with the index the provider
 * returns.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;

namespace eXPorter2WebApplication.drilldown
{
    public partial class EditDrilldownSet : DrilldownDesignerFrm
    {
    #region Event handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int idDrilldownSet;
                // Without a numeric id nothing is created and the page renders normally.
                if (Int32.TryParse(this.Request["id"], out idDrilldownSet))
                {
                    int index = MyInit(idDrilldownSet);
                    Response.Redirect(DrilldownSetItems.GetRedirectAddress(index));
                }
            }
        }
    #endregion

        private int MyInit(int idDrilldownSet)
        {
            eXPorter2Logic.drilldown.DrilldownSetEditState des = new eXPorter2Logic.drilldown.DrilldownSetEditState(idDrilldownSet);
            int index = eXPorter2Logic.drilldown.DrilldownSetEditStateProvider.userInstance.Set(des);
            return index;
        }

    }
}
