/*
 * Wraps the ownership control in an admin page and takes the page and menu titles from that
 * control. It offers two redirect addresses: a plain one, and one that carries a fromLpIdx query
 * value. The parameter class needs no request values, so its Gather always succeeds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class OwnershipEPParams : IGather
    {
        #region IGather Members
        public bool Gather() { return true; }
        #endregion IGather Members
    }

    public partial class OwnershipEP : eXPorter2Page<OwnershipEPParams>
    {
        #region eventos
        #region autonomos de pagina
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(OwnershipEP1.GetPageTitle());
        }
        #endregion eventos autonomos de pagina
        #endregion eventos

        #region public methods
        public static string GetRedirectAddress()
        {
            return "~/admin/OwnershipEP.aspx";
        }
        public static string GetRedirectAddress_fromLP(int fromLpIdx)
        {
            // The index is appended as decimal text, so an index of 3 yields
            // ~/admin/OwnershipEP.aspx?fromLpIdx=3.
            return "~/admin/OwnershipEP.aspx?fromLpIdx=" + fromLpIdx;
        }

        public override string GetMenuTitle()
        {
            return OwnershipEP1.GetMenuTitle();
        }
        #endregion public methods
    }
}
