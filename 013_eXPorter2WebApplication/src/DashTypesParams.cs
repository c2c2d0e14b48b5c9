/*
 * Adds nothing to DashboardDetailsParams; all request parsing is inherited unchanged.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class DashTypesParams : DashboardDetailsParams
    {}
}
