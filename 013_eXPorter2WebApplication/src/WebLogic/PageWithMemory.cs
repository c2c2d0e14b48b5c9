/*
 * Base page that makes every request carry a memId query parameter. When it is absent or blank,
 * the page redirects to the same address with a random memId added before any later page events
 * run.
 */
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System;
using eXPorter2Controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication.WebLogic {
    public class PageWithMemory : ePage {

        protected override void OnInit(EventArgs e) {
            base.OnInit(e);

            this.ReloadWithMemoryIdIfNeeded();
        }

        private void ReloadWithMemoryIdIfNeeded() {
            string memIdParamName = "memId";
            bool hasMemId = (Request[memIdParamName] ?? "").Trim() != "";
            if (!hasMemId) {

                string url = Request.Url.ToString();
                string urlMemIdPart = string.Format("{0}={1}", memIdParamName, Utils.random.Next());
                // The separator depends on the address: "a.aspx" becomes "a.aspx?memId=123" and
                // "a.aspx?x=1" becomes "a.aspx?x=1&memId=123".
                if (url.Contains("?")) {
                    urlMemIdPart = "&" + urlMemIdPart;
                }
                else {
                    urlMemIdPart = "?" + urlMemIdPart;
                }
                string newUrl = url + urlMemIdPart;
                Response.Redirect(newUrl, true);
            }
        }

    }

}
