/*
 * Base for controls that edit a drilldown, which they find through the integer index query value
 * in the per-user edit-state store.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.drilldown
{
    public abstract class DrillPathEditCtrl : eXPorter2Controls.eControl
    {
        protected bool hasDrilldownEditState
        {
            get
            {
                int idx;
                // Only checks that index parses as an integer, not that a state is stored under
                // it.
                return Int32.TryParse(Request["index"], out idx);
            }
        }

        protected int index
        {
            get
            {
                int idx;
                if (Int32.TryParse(Request["index"], out idx))
                    return idx;
                else
                    throw new Exception("No index supplied.");
            }
        }

        protected eXPorter2Logic.drilldown.DrilldownEditState drilldownEditState
        {
            get
            {
                // Looked up anew on each access; throws when index is missing or not an integer.
                return eXPorter2Logic.drilldown.DrilldownEditStateProvider.userInstance.Get(index);
            }
        }

    
    }
}
