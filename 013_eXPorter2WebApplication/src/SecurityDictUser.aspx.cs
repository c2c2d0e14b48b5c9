/*
 * Serves a page for one user's dictionary security settings. Its parameters add a required
 * userName, read from the request, on top of the step-one dictionary parameters. The redirect
 * helper writes that userName into the query string so that Gather on this page can read it back.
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
    public class SecurityStep2DictParams : SecurityStep1DictParams
    {
    }

    public class SecurityDictUserParams : SecurityStep2DictParams
    {
        public string userName;
        #region IGather Members

        /// <summary>
        /// Only a missing userName fails, and in that case the base parameters are not gathered. An
        /// empty string is accepted.
        /// </summary>
        public override bool Gather()
        {
            string userName = WebUtils.Request("userName");
            if (userName != null)
            {
                this.userName = userName;
            }
            else
            {
                return false;
            }

            return base.Gather();
        }
        #endregion IGather Members
    }
    
    public partial class SecurityDictUser : eXPorter2Page<SecurityDictUserParams>
    {
        #region eventos
        #region Autonomos de pagina
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityDictUser1.GetPageTitle());
        }
        #endregion eventos autonomos de pagina
        #endregion eventos

        #region public methods
        public static string GetRedirectAddress(SecurityStep2DictParams pars, string userName)
        {
            // The userName pair is URL-encoded and passed to the inherited Print, whose result is
            // appended directly after the page path.
            return "~/admin/SecurityDictUser.aspx" + pars.Print(String.Format("userName={0}",Utils.UrlEncode(userName)));
        }

        public override string GetMenuTitle()
        {
            return SecurityDictUser1.GetMenuTitle();
        }
        #endregion public methods
    }
}
