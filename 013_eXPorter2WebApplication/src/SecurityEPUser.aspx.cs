/*
 * Serves a page for a user's EP security settings through a chain of parameter classes.
 * SecurityStep3EPUserParams adds a required userName to the step-one EP parameters, and
 * SecurityEPUserParams adds a required dictName on top of that. Each Gather checks its own value
 * before deferring to its base, so the first missing or blank value stops the chain. Print on the
 * step-three class appends userName to the base query, and the redirect helper passes an encoded
 * dictName pair to Print.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SecurityEPUserParams : SecurityStep3EPUserParams
    {
        public string dictName;
        public override bool Gather()
        {
            string dictName = WebUtils.Request("dictName");
            // A value made only of whitespace counts as missing, but the untrimmed value is what
            // gets stored.
            if (dictName != null && dictName.Trim().Length > 0)
            {
                this.dictName = dictName;
            }
            else
            {
                return false;
            }

            return base.Gather();
        }
    }

    public partial class SecurityEPUser : eXPorter2Page<SecurityEPUserParams>
    {
        #region eventos
        #region Autonomos de pagina
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityEPUser1.GetPageTitle());
        }
        #endregion eventos autonomos de pagina
        #endregion eventos

        #region public methods
        public static string GetRedirectAddress(SecurityStep3EPUserParams pars, string dictName)
        {
            return "~/admin/SecurityEPUser.aspx" + pars.Print(String.Format("dictName={0}", Utils.UrlEncode(dictName)));
        }

        public override string GetMenuTitle()
        {
            return SecurityEPUser1.GetMenuTitle();
        }
        #endregion public methods
    }

    public class SecurityStep2EPParams : SecurityStep1EPParams
    {
    }

    public class SecurityStep3EPUserParams : SecurityStep2EPParams
    {
        public string userName;
        public override bool Gather()
        {
            string userName = WebUtils.Request("userName");
            // Uses the same rule as dictName: a null or blank value makes the whole Gather fail
            // before the base parameters are read.
            if (userName != null && userName.Trim().Length > 0)
            {
                this.userName = userName;
            }
            else
            {
                return false;
            }

            return base.Gather();
        }

        public override string Print()
        {
            string str = base.Print();
            // An empty or null base query starts a new query with '?', and otherwise '&' joins the
            // parts. For example, a base of "?a=1" and userName "bob" gives "?a=1&userName=bob".
            if (str==null || str.Length==0)
            {
                str = "?";
            }
            else
            {
                str += "&";
            }
            return String.Format("{0}userName={1}", str, Utils.UrlEncode(userName));
        }
    }
}
