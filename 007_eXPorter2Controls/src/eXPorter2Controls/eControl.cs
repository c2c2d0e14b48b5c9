/*
 * A user control whose ResolveClientUrl adds ePage.jsCssAppendedVerPart to URLs ending in .js or
 * .css, in any letter case, and returns other URLs unchanged.
 */
using System;
using System.Web.UI;

namespace eXPorter2Controls
{
    public class eControl : UserControl
    {
        public string ResolveClientUrl(string relativeUrl)
        {
            string x = base.ResolveClientUrl(relativeUrl);
            if (x.ToLower().EndsWith(".js") || x.ToLower().EndsWith(".css"))
            {
                x = x + ePage.jsCssAppendedVerPart;
            }
            return x;
        }
    }
}
