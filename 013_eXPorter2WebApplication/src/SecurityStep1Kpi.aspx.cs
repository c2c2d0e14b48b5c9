/*
 * Admin page for the first security step for KPIs. It takes its title and menu title from the
 * embedded SecurityStep1KpiCtrl. SecurityStep1KpiParams moves the security type and group name
 * between the query string and the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class SecurityStep1Kpi : eXPorter2Page<SecurityStep1KpiParams>
    {
        protected SecurityStep1KpiCtrl SecurityStep1Kpi1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep1Kpi1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/SecurityStep1Kpi.aspx";
        }

        public static string GetRedirectAddress(SecurityStep1KpiParams pars)
        {
            // Appends the query string produced by pars.Print to the page path.
            return "~/admin/SecurityStep1Kpi.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return SecurityStep1Kpi1.GetMenuTitle();
        }
    }

    public class SecurityStep1KpiParams : IGather, eXPorter2WebApplication.controls.ISecurityParams
    {
        private SecurityStep1Ctrl.ESecurityType _securityType;
        public SecurityStep1Ctrl.ESecurityType securityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }

        private String _groupName;
        public String groupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// A non-integer or missing "type" leaves the current security type unchanged, and an empty
        /// "groupName" leaves the group name unchanged. The method returns true in every case.
        /// </summary>
        public virtual bool Gather()
        {
            int typeInt;
            if (Int32.TryParse(WebUtils.Request("type"), out typeInt))
                securityType = (SecurityStep1Ctrl.ESecurityType)typeInt;

            string msgTypeName = WebUtils.Request("groupName");
            if (msgTypeName != null && msgTypeName != string.Empty)
                groupName = msgTypeName;

            return true;
        }

        public virtual string Print()
        {
            // The security type is written as its integer value and the group name is URL-encoded,
            // matching what Gather reads back.
            string ret = string.Format("?type={0}&groupName={1}", (int)securityType, Utils.UrlEncode(groupName));
            return ret;
        }

        /// <summary>
        /// Extra parameters are joined with "&amp;" after a non-empty query, or start a new "?"
        /// query when Print returns empty. For example, "?type=2&amp;groupName=x" plus "a=1" gives
        /// "?type=2&amp;groupName=x&amp;a=1".
        /// </summary>
        public String Print(String otherParams)
        {
            string ret = Print();
            if (otherParams != null && otherParams.Length > 0)
            {
                if (ret.Length == 0)
                    ret = "?" + otherParams;
                else
                    ret += "&" + otherParams;
            }
            return ret;
        }
    }
}
