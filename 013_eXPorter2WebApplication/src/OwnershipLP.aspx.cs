/*
 * A page that takes both its page title on load and its menu title from the OwnershipLP1 control.
 * GetRedirectAddress returns a fixed app-relative address under ~/admin.
 */
using eXPorter2Controls;
using System;
namespace eXPorter2WebApplication
{
    public class OwnershipLP : eXPorter2Page<OwnershipLPParams>
    {
        protected OwnershipLPCtrl OwnershipLP1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(OwnershipLP1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/OwnershipLP.aspx";
        }

        public override string GetMenuTitle()
        {
            return OwnershipLP1.GetMenuTitle();
        }
    }
}
