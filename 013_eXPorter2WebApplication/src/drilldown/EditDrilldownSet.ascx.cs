/*
 * Base class for the drilldown set wizard controls. It finds the wizard's state through the
 * integer "index" value of the request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2WebApplication.drilldown
{
    public abstract class DrillDownSetEditCtrl : eControl
    {
        protected bool hasDrilldownSetEditState
        {
            get
            {
                int index;
                return int.TryParse(Request["index"], out index);
            }
        }

        /// <summary>
        /// Throws when the value is missing or not an integer, so check hasDrilldownSetEditState
        /// first.
        /// </summary>
        protected int stateIndex
        {
            get
            {
                int idx;
                if (int.TryParse(Request["index"], out idx))
                {
                    return idx;
                }
                else
                {
                    throw new Exception("No index supplied.");
                }
            }
        }

        protected DrilldownSetEditState drilldownSetEditState
        {
            // Looks the state up in the current user's provider on each access.
            get { return DrilldownSetEditStateProvider.userInstance.Get(this.stateIndex); }
        }
    }
}
