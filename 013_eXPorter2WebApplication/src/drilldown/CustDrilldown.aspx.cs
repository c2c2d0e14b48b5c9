/*
 * On first load with a numeric id in the request, it creates drilldown state for that id and
 * stores it with the user's state provider. It then redirects to the path levels page, keyed by
 * the store index returned. Otherwise Page_Load does nothing.
 */
using System;
using eXPorter2Logic.drilldown;
using eXPorter2Utils;

namespace eXPorter2WebApplication.drilldown
{
    public partial class CustDrilldown : DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int idDrilldown;

            if ((!IsPostBack)
                && (Int32.TryParse(Request["id"], out idDrilldown)))
            {
                var idStore = MyInit(idDrilldown);
                Response.Redirect(DrillPathLevelsCust.GetRedirectAddress(idStore));
            }
        }

        int MyInit(int idDrilldown)
        {
            DrilldownCustState state = new DrilldownCustState(idDrilldown);

            int idStore = DrilldownCustStateProvider.userInstance.Set(state);

            return idStore;
        }
    }
}
