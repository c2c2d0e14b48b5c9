/*
 * Uses the same request parameters as SecurityStep1KpiParams, unchanged, for step two.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class SecurityStep2ObjKpiParams : SecurityStep1KpiParams
    { }
}
