/*
 * Hosts the SaveView1 control, which saves a designer view, and takes its title and menu title
 * from that control. The static helpers build its URL by adding EPDesignerParams.Print output, and
 * can add viewProperties=true. SaveAsViewParams.Gather reads that flag back before the base
 * parameters are gathered.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public partial class SaveView : eXPorter2Page<SaveAsViewParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SaveView1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return string.Format("~/designer/SaveView.aspx{0}", pars.Print());
        }

        public static string GetRedirectAddressForProperties(EPDesignerParams pars)
        {
            // Joins with "&", so Print must already begin the query string. For example, "?a=1"
            // becomes "~/designer/SaveView.aspx?a=1&viewProperties=true".
            return string.Format("~/designer/SaveView.aspx{0}&viewProperties=true", pars.Print());
        }

        public override string GetMenuTitle()
        {
            return SaveView1.GetMenuTitle();
        }
    }

    public class SaveAsViewParams : EPDesignerParams
    {
        public bool viewProperties;

        /// <summary>
        /// viewProperties becomes true only for "true" in any letter case. Missing, blank or other
        /// values leave it false, and the result of base.Gather is returned unchanged.
        /// </summary>
        public override bool Gather()
        {
            //Page parameters not part of EPDesignerParams
            string strViewProperties = WebUtils.Request("viewProperties");
            if (strViewProperties != null && strViewProperties.Trim() != string.Empty)
                if (strViewProperties.ToLower() == bool.TrueString.ToLower())
                    this.viewProperties = true;

            return base.Gather();
        }
    }
}
