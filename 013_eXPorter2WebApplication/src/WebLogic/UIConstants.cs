/*
 * designMode is true when no HTTP context exists; it is evaluated once, when the type initializes.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using System.Security.Principal;
using System.Web.Security;

namespace eXPorter2WebApplication.WebLogic
{
    public class UIConstants
    {

        public static bool designMode =
            System.Web.HttpContext.Current == null;
    }
}
