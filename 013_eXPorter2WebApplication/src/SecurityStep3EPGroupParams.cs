/*
 * Reuses the step-one EP parameters unchanged for the group page.
 */
using System.Web.SessionState;
using eXPorter2Utils;
using eXPorter2Logic.exportImport;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class SecurityStep3EPGroupParams : SecurityStep1EPParams
    {
    }
}
