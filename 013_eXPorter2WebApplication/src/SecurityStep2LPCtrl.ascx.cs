/*
 * Supplies localized titles to its hosting page and does nothing on load. The menu title falls
 * back to an empty string when the MenuTitle resource is absent. The page title is returned as the
 * raw resource object, which may be null.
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
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2LPCtrl : eControl
    {
        #region eventos
        #region autonomos de pagina
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion eventos autonomos de pagina

        #endregion eventos

        #region public methods
        public string GetMenuTitle()
        {
            string str = String.Empty;
            object oStr = GetLocalResourceObject("MenuTitle");
            if (oStr != null) str = oStr.ToString();
            return str;
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion public methods
    }
}
