/*
 * Thin helpers over the current HTTP request and ASP.NET AJAX startup scripts. They read a request
 * value and queue JavaScript, such as an alert box, to run when the page or a partial update
 * loads.
 */
using System.Web;
using System.Web.UI;
using AjaxControlToolkit;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Worker;
using eXPorter2DataSets;
using eXPorter2DataSources;
using Microsoft.Win32.TaskScheduler;

namespace eXPorter2WebApplication
{
    public class WebUtils
    {
        public static string Request(string value)
        {
            HttpRequest request = HttpContext.Current.Request;
            // The HttpRequest indexer searches the query string, form, cookies and server
            // variables in turn, and returns null when the name is absent.
            return request[value];
        }

        public static void Alert(string msg, string key, Control control)
        {
            // The message is escaped for a single-quoted JavaScript string before it is embedded.
            string js = string.Format("alert('{0}');\r\n", Common.EscapeValueForJavascript(msg));
            Script(js, key, control);
        }

        public static void Alert(string msg, string key, object sender)
        {
            // A sender that is not a Control throws InvalidCastException here.
            Alert(msg, key, (Control)sender);
        }

        public static void Alert(string msg, string key, Page page)
        {
            string js = string.Format("alert('{0}');\r\n", Common.EscapeValueForJavascript(msg));
            Script(js, key, page);
        }

        public static void Script(string javascript, string key, Control control)
        {
            // The key gets the prefix EXP_. A second registration with the same key and type in
            // one request is ignored.
            ScriptManager.RegisterStartupScript(control, typeof(string), "EXP_" + key, javascript, true);
        }

        public static void Script(string javascript, string key, Page page)
        {
            ScriptManager.RegisterStartupScript(page, typeof(string), "EXP_" + key, javascript, true);
        }
    }
}
