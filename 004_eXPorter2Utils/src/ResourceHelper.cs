/*
 * Helpers for localized pages: registering a script with per-culture variants, reading a global
 * resource string, and building a culture-specific image path.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;

namespace eXPorter2Utils
{
    public class ResourceHelper
    {
        /// <summary>
        /// Does nothing when the page has no ScriptManager. Listing "pl" in ResourceUICultures
        /// tells ScriptManager that a Polish localized version of the script exists.
        /// </summary>
        public static void AddLocalizedJavascript(Page page, string path)
        {
            ScriptManager sc = ScriptManager.GetCurrent(page);
            if (sc != null)
            {
                // Resolved here: Mono's ScriptManager writes a script path as given, "~/" included.
                ScriptReference sr = new ScriptReference(page.ResolveUrl(path));
                sr.ResourceUICultures = new string[] { "pl" };
                sc.Scripts.Add(sr);
            }
        }

        /// <summary>
        /// A missing resource yields an empty string rather than null.
        /// </summary>
        public static string GetGlobalResourceString(string resourceName, string key)
        {
            string str = string.Empty;
            Object obj = HttpContext.GetGlobalResourceObject(resourceName, key);
            if (obj != null)
            {
                str = obj.ToString();
            }
            return str;
        }

        /// <summary>
        /// For example, "pl" and "logo.png" give "../Images/pl/logo.png". If either argument is
        /// empty the result is "". Null arguments are not equal to string.Empty, so they pass the
        /// check.
        /// </summary>
        public static string GelLocalizedImagePath(string cultureCode, string fileName)
        {
            StringBuilder sb = new StringBuilder();
            if (cultureCode != string.Empty && fileName != string.Empty)
            {
                sb.Append("../Images/");
                sb.Append(cultureCode);
                sb.Append("/");
                sb.Append(fileName);
            }
            return sb.ToString();
        }
    }
}
