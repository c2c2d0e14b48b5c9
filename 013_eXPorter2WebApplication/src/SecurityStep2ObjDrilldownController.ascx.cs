/*
 * Security step 2 drilldown parameters reuse the step-1 drilldown parameters unchanged.
 */
using eXPorter2WebApplication.WebLogic;
using Resources;
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class SecurityStep2ObjDrilldownParams : SecurityStep1DrilldownParams
    {
    }
}
