/*
 * Entry page for customizing a drilldown set. On a first request with a numeric id, it stores a
 * new DrilldownSetCustState for that set with the user's state provider. It then redirects to
 * DrilldownSetItemsCust using the id that the provider returns.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication.drilldown
{
    public class CustDrilldownSet : DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int id;
            // Postbacks, and requests with a missing or non-numeric id, do nothing.
            if (!this.IsPostBack && int.TryParse(this.Request["id"],out id))
            {
                int id_drilldownSet=this.MyInit(id);
                this.Response.Redirect(DrilldownSetItemsCust.GetRedirectAddress(id_drilldownSet));
            }

        }
        private int MyInit(int idDrilldownSet)
        {
            eXPorter2Logic.drilldown.DrilldownSetCustState st = new eXPorter2Logic.drilldown.DrilldownSetCustState(idDrilldownSet);
            int id_drilldownSet=eXPorter2Logic.drilldown.DrilldownSetCustStateProvider.userInstance.Set(st);
            return id_drilldownSet;
        }
    }
}
