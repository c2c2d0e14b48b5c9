/*
 * Page shell for the LP details view. Its title and menu title come from the embedded
 * LPDetailsCtrl, and the static builders put the URL-encoded lp name and a copy flag into the page
 * address.
 */
using System;
using eXPorter2Controls;

namespace eXPorter2WebApplication {

    public class LPDetails : eXPorter2Page<LPDetailsParams> {

        protected LPDetailsCtrl LPDetails1;

        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(LPDetails1.GetPageTitle());
        }

        /// <summary>
        /// The one-argument form always sets copy=1, the same as passing true to the overload
        /// below.
        /// </summary>
        public static string GetRedirectAddress(string lp) {
            return string.Format("~/userProcess/LPDetails.aspx?lp={0}&copy=1", eXPorter2Utils.Utils.UrlEncode(lp));
        }

        public static string GetRedirectAddress(string lp, bool copy) {
            return string.Format("~/userProcess/LPDetails.aspx?lp={0}&copy={1}", eXPorter2Utils.Utils.UrlEncode(lp), copy ? 1 : 0);
        }

        public override string GetMenuTitle() {
            return LPDetails1.GetMenuTitle();
        }

    }

}
