/*
 * Starts a new drilldown: on first load it parses idReport, creates a fresh edit state, stores it
 * in the per-user provider and redirects to the path-sequence step with the returned index. A
 * missing or non-integer idReport causes no redirect.
 */
using System;
using System.Web;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public class NewDrilldown : DrilldownDesignerFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int idReport;
                if (int.TryParse(Request["idReport"], out idReport))
                {
                    int stateIdx = MyInit(idReport);
                    Response.Redirect(DrillPathSequence.GetRedirectAddress(stateIdx)
                    );
                }
            }
        }

        private int MyInit(int idReport)
        {
            DrilldownEditState ddEditState = DrilldownEditState.CreateNew(idReport);
            int stateIndex = DrilldownEditStateProvider.userInstance.Set(ddEditState);
            return stateIndex;
        }
    }
}
