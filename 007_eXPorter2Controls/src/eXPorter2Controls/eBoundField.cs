/*
 * BoundField that wraps each bound cell's text in a span carrying an optional width and a tooltip
 * of the full text. OnDataBindField builds the span after the base binding has set the text, and
 * StripTags removes that wrapper and HTML-decodes what remains.
 */
using System.Web.UI.WebControls;
using System;
using System.Text.RegularExpressions;
using System.Web;
using eXPorter2Utils;

namespace eXPorter2Controls
{
    public class eBoundField : BoundField
    {
        /// <summary>
        /// Matches exactly the wrapper that OnDataBindField writes and captures the inner text.
        /// </summary>
        private static Regex stripHtmlRegex = new Regex("^<span .*? title=\".*?\" class='ExpBoundField'>(?<text>.*)</span>$", RegexOptions.Compiled | RegexOptions.Singleline);

        public string expWidth
        {
            get { return this.ViewState["expWidth"] as String; }
            set { this.ViewState["expWidth"] = value; }
        }
        
        protected override void OnDataBindField(object sender, EventArgs e)
        {
            base.OnDataBindField(sender, e);

            DataControlFieldCell cell = sender as DataControlFieldCell;
            // Only a DataControlFieldCell sender is wrapped; other senders, such as edit
            // controls, are left as they are.
            if(cell != null)
            {
                string width = this.expWidth;
                if(width != null)
                {
                    width = width.Trim().ToLower();
                    // Bare numbers get "px": "120" becomes "120px", while " 50% " becomes "50%".
                    if(width.Length > 0 && !width.EndsWith("px") && !width.EndsWith("%"))
                    {
                        width = width + "px";
                    }
                }
                // The tooltip turns <br /> back into line breaks and is encoded again so it stays
                // inside the attribute; cell.Text itself goes in unchanged.
                cell.Text = string.Format("<span {0} title=\"{1}\" class='ExpBoundField'>{2}</span>",
                    (width == null) ? "" : ("style='width:" + width + "'"), 
                    Utils.HtmlEncode(cell.Text.Replace("<br //>", "\r\n").Replace("<br />", "\r\n")), cell.Text);
            }
        }

        public static string StripTags(string html)
        {
            string result;
            Match m = stripHtmlRegex.Match(html);
            if(m.Success)
            {
                result = m.Groups["text"].Value;
            }
            else
            {
                result = html;
            }

            // The result is decoded whether or not the wrapper matched.
            if(result != null)
            {
                result = HttpUtility.HtmlDecode(result);
            }

            return result;
        }
    }
}
