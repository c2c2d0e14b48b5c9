/*
 * Page that hosts SaveLP1 and takes its titles from it. Static helpers build the
 * ~/lpDesigner/SaveLP.aspx address from designer parameters. One variant opens the properties
 * view, and another returns from the LP types choice carrying an index.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Worker;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public partial class SaveLP : eXPorter2Page<SaveLPParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.SaveLP1.GetPageTitle());            
        }

        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/SaveLP.aspx" + pars.Print();
        }

        public static string GetRedirectAddressForProperties(LPDesignerParams pars)
        {
            // The extra lpProperties=true pair is added to the query, unlike the plain address.
            return "~/lpDesigner/SaveLP.aspx" + pars.Print("lpProperties=true");
        }

        public static string GetRedirectAddressBackFromLPTypes(SaveLPParams pars, int index)
        {
            // Takes the page's own SaveLPParams so that coming back keeps them, and adds the
            // chosen index, e.g. index=3.
            return "~/lpDesigner/SaveLP.aspx" + pars.Print(string.Format("index={0}", index));
        }

        public override string GetMenuTitle()
        {
            return this.SaveLP1.GetMenuTitle();
        }
    }
}
