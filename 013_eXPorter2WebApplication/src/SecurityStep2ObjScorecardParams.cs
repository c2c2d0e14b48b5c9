/*
 * Parameter type for SecurityStep2ObjScorecard; it inherits Gather and Print from the step-one
 * scorecard parameters unchanged.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class SecurityStep2ObjScorecardParams : SecurityStep1ScorecardParams
    {
    }
}
