/*
 * A separate type for the same parameters: it inherits every member of
 * SecurityStep1DrilldownParams and adds or overrides none.
 */
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Logic.sql;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Logic;
using eXPorter2DataSources;
using Localizer = eXPorter2Utils.ResourceHelper;

namespace eXPorter2WebApplication
{
    public class SecurityStep2DrilldownParams : SecurityStep1DrilldownParams
    {
    }
}
