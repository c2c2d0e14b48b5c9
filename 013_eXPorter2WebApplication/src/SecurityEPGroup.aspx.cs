/*
 * Hosts the EP group security control on a page, takes the page and menu titles from that control,
 * and builds the URL that leads to this page.
 */
using System;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class SecurityEPGroup : eXPorter2Page<SecurityEPGroupParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityEPGroup1.GetPageTitle());
        }

        /// <summary>
        /// Lets pars build the query string and appends dictName, passed through Utils.UrlEncode,
        /// as one more parameter after the ones pars prints.
        /// </summary>
        public static string GetRedirectAddress(SecurityStep3EPGroupParams pars, string dictName)
        {
            return "~/admin/SecurityEPGroup.aspx" +
                pars.Print
                (
                    string.Format
                    (
                        "dictName={0}",
                        Utils.UrlEncode(dictName)
                    )
                );
        }

        public override string GetMenuTitle()
        {
            return SecurityEPGroup1.GetMenuTitle();
        }
    }
}
