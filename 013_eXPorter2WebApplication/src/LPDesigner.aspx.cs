/*
 * Code-behind for the LP designer page. It titles itself from the LPDesigner1 control and offers
 * static URL builders, one of which opens a named LP through the encoded lp query value.
 */
using eXPorter2Controls;
using eXPorter2Logic;
using System;

namespace eXPorter2WebApplication
{
    public partial class LPDesigner : eXPorter2Page<LPDesignerParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPDesigner1.GetPageTitle());
        }

        public static String GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/LPDesigner.aspx" + pars.Print();
        }

        public static String GetRedirectAddress()
        {
            return eXPorter2Utils.Utils.BuildUrl("~/lpDesigner/LPDesigner.aspx");
        }

        public static String GetRedirectAddressForOpeningLP(string lpName)
        {
            return String.Format("~/lpDesigner/LPDesigner.aspx?lp={0}",
                eXPorter2Utils.Utils.UrlEncode(lpName));
        }

        /// <summary>
        /// The cast of Master throws unless the page runs under the eXPorter2LPDesigner master. The
        /// as-cast yields null when that master's menu is not a MenuLPDesignerCtrl.
        /// </summary>
        public controls.MenuLPDesignerCtrl GetMenu()
        {
            controls.MenuLPDesignerCtrl menu = (((eXPorter2LPDesigner)this.Master).GetMenu()) as
                controls.MenuLPDesignerCtrl ;

            return menu;
        }

        public override String GetMenuTitle()
        {
            return LPDesigner1.GetMenuTitle();
        }
    }
}
