using System;
using System.Web.UI;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2Controls
{
	public class ePage : System.Web.UI.Page
	{
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// Adds jsCssAppendedVerPart to URLs ending in .js or .css, any case; a trailing query
        /// string prevents it.
        /// </summary>
        public string ResolveClientUrl(string relativeUrl)
        {
            string x = base.ResolveClientUrl(relativeUrl);
            if (x.ToLower().EndsWith(".js") || x.ToLower().EndsWith(".css"))
            {
                x = x + jsCssAppendedVerPart;
            }
            return x;
        }

        public static string jsCssAppendedVerPart
        {
            get
            {
                // Example: "a.css" becomes "a.css.<appVersion>.exp.aspx".
                return string.Format(".{0}.exp.aspx", InstallManager.appVersion);
            }
        }
    }
}
