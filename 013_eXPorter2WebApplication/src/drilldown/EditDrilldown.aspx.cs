/*
 * Entry point for editing an existing drilldown. On the first request with a numeric "id", it
 * creates an edit state for that drilldown, stores it with the user's state provider, and
 * redirects to the column-sequence step using the returned index.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Logic.drilldown;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication.drilldown
{
    public class EditDrilldown : DrilldownDesignerFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int idDrilldown;

            // On postback, or without a numeric id, the page renders without starting an edit.
            if (!IsPostBack && int.TryParse(Request["id"], out idDrilldown))
            {
                int stateIndex = MyInit(idDrilldown);

                Response.Redirect(DrillPathSequence.GetRedirectAddress(stateIndex));
            }
        }

        private int MyInit(int idDrilldown)
        {
            DrilldownEditState drilldownEditState = new DrilldownEditState(idDrilldown);

            int stateIndex = DrilldownEditStateProvider.userInstance.Set(drilldownEditState);

            return stateIndex;
        }
    }
}
