/*
 * Registers the iBuilder module script with a page's script manager so the page loads it.
 */
using System.Web.UI;

namespace eXPorter2WebApplication.WebLogic
{
    public class WebCommon
    {
        public static void AddIBuilderModuleScriptToScriptManager(ScriptManager manager)
        {
            ScriptReference sr = new ScriptReference("~/iBuilder/iBuilderModule.js");
            manager.Scripts.Add(sr);
        }
    }
}
