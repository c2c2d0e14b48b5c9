/*
 * Declares no members of its own, so all of its behavior comes from EPDesignerParams.
 */
using System.Web;

namespace eXPorter2WebApplication
{
    public class AjaxReportCriteriaParams : EPDesignerParams
    {
    }
}
