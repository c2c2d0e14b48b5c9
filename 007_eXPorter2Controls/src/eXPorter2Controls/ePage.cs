using System;
using System.Web.UI;
using System.Web.UI.WebControls;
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

        protected override void Render(HtmlTextWriter writer)
        {
            RegisterRadioGroups(this);
            base.Render(writer);
        }

        /// <summary>
        /// Mono's RadioButton validates its group's posted value also when none is posted (no radio
        /// of the group ticked), which no rendered radio registers; .NET validates only a radio's own
        /// value. Each rendered group is also registered without a value, so it loads as on .NET.
        /// </summary>
        private void RegisterRadioGroups(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (!control.Visible) continue;
                RadioButton radio = control as RadioButton;
                if (radio != null)
                {
                    string id = radio.UniqueID;
                    ClientScript.RegisterForEventValidation(radio.GroupName.Length == 0 ? id : id.Substring(0, id.LastIndexOf(IdSeparator) + 1) + radio.GroupName);
                }
                RegisterRadioGroups(control);
            }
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
