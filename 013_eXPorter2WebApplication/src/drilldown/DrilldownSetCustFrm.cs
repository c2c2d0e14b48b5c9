/*
 * Base class for pages that work on a drilldown-set customization draft, chosen by the numeric
 * "index" request value. It reports whether such an index is present, reads it, and fetches the
 * matching state from DrilldownSetCustStateProvider.userInstance.
 */
using eXPorter2Logic.drilldown;
using System;
using System.Web;

namespace eXPorter2WebApplication.drilldown
{
    public abstract class DrilldownSetCustFrm : DrilldownUserFrm
    {
        /// <summary>
        /// True if query string contains a draft state index.
        /// </summary>
        protected bool hasDrilldownCustState
        {
            get
            {
                int index;
                return int.TryParse(Request["index"], out index);
            }
        }

        /// <summary>
        /// Index of the desired draft.
        /// </summary>
        public int stateIndex
        {
            get
            {
                int index;
                if (int.TryParse(Request["index"], out index))
                    return index;
                // A missing or non-numeric index throws, so callers that may lack one can test
                // hasDrilldownCustState first.
                throw new Exception("No index supplied.");
            }
        }
        
        public DrilldownSetCustState drilldownSetCustState
        {
            get 
            {
                // Not cached: each read parses the index again and asks the provider again.
                return DrilldownSetCustStateProvider.userInstance.Get(stateIndex);
            }
        }
    }
}
