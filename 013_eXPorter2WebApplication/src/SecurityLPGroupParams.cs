/*
 * Reuses the step-one LP parameters unchanged for the group page.
 */
using System.Web.SessionState;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SecurityLPGroupParams : SecurityStep1LPParams
    {
    }
}
