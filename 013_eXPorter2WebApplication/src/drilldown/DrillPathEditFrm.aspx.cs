/*
 * Base page for the drilldown editing steps. Each step finds its in-progress edit state through
 * the integer "index" in the query string. stateIndex parses that value, and drilldownEditState
 * looks it up in the current user's state provider on every access.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication.drilldown
{
    public abstract class DrillPathEditFrm : DrilldownDesignerFrm
    {
        /// <summary>
        /// True when "index" parses as an integer. A page can check this first, because reading
        /// stateIndex without a valid index throws.
        /// </summary>
        protected bool hasDrilldownEditState
        {
            get
            {
                int id;
                return int.TryParse(Request["index"], out id);
            }
        }

        public int stateIndex
        {
            get
            {
                int val;
                if (int.TryParse(Request["index"], out val))
                {
                    return val;
                }
                else
                {
                    throw new Exception("No index supplied.");
                }
            }
        }

        /// <summary>
        /// No reference is held on the page, so every read goes back to
        /// DrilldownEditStateProvider.userInstance with the current index.
        /// </summary>
        public DrilldownEditState drilldownEditState
        {
            get
            {
                return DrilldownEditStateProvider.userInstance.Get(stateIndex);
            }
        }
    }
}
