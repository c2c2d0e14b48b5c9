/*
 * Step 2 drilldown-set parameters reuse SecurityStep1DrilldownSetParams unchanged, adding no
 * members, so gathering behaves exactly as in step 1.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2DataSources;
using eXPorter2Logic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Utils;

namespace eXPorter2WebApplication {
    public class SecurityStep2ObjDrilldownSetParams : SecurityStep1DrilldownSetParams {

    }
}
