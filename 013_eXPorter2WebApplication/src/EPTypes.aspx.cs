/*
 * Page that shows EPTypes1 and needs an integer index in the query string on top of the base save
 * parameters. EPTypesParams.Gather fails when index is missing, blank or not an integer, and only
 * calls the base Gather once index is set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace eXPorter2WebApplication {
    public class EPTypesParams : SaveEPParams {
        public int index;

        public override bool Gather() {
            string sdashletIndex = WebUtils.Request("index");
            if (sdashletIndex != null && sdashletIndex.Trim() != string.Empty) {
                int dashletIndex;
                if (int.TryParse(sdashletIndex, out dashletIndex))
                    index = dashletIndex;
                else return false;
            }
            else return false;

            return base.Gather();
        }
    }

    public partial class EPTypes : eXPorter2Page<EPTypesParams> {
        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(EPTypes1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars, int index) {
            // The index is joined with '&' after whatever Print returns, so index 3 gives the
            // printed parameters followed by "&index=3".
            return string.Format("~/designer/EPTypes.aspx{0}&index={1}", pars.Print(), index);
        }

        public override string GetMenuTitle() {
            return EPTypes1.GetMenuTitle();
        }
    }
}
