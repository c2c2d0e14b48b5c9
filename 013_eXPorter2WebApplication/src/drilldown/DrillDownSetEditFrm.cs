/*
 * Exposes the drilldown-set edit state chosen by the request's "index" parameter to derived pages,
 * through a per-user state provider. Derived pages can first check hasDrilldownSetEditState so
 * that the other two members do not throw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2DataRepo.models;


namespace eXPorter2WebApplication.drilldown
{
    public abstract class DrillDownSetEditFrm : DrilldownDesignerFrm
    {
        protected bool hasDrilldownSetEditState { get { int i; return int.TryParse(Request["index"], out i); } }

        /// <summary>
        /// A missing or non-numeric "index" throws here, and so does any use of
        /// drilldownSetEditState.
        /// </summary>
        public int stateIndex { get { int i; if (int.TryParse(Request["index"], out i)) return i; else throw new Exception("No index supplied."); } }

        public DrilldownSetEditState drilldownSetEditState { get { return DrilldownSetEditStateProvider.userInstance.Get(stateIndex); } }
    }
}
