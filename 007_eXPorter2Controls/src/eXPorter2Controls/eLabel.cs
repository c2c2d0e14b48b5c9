/*
 * Extends the web Label so that each pre-render appends a CSS class and may set a tooltip.
 */
using System;
using System.Web.UI.WebControls;

namespace eXPorter2Controls
{
    public class eLabel : Label
    {
        protected override void OnPreRender(EventArgs e)
        {
            CssClass += " ExpBoundField";
            // A null or empty tooltip falls back to the label text.
            if (ToolTip == null || ToolTip == string.Empty)
            {
                ToolTip = Text;
            }
            base.OnPreRender(e);
        }
    }
}
