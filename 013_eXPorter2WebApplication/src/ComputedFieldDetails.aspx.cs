/*
 * Page that hosts ComputedFieldDetails1, taking its page and menu titles from that control.
 * Through IEPDesignerParamsOwner it exposes its own gathered query parameters. Static helpers
 * build the ~/designer/ComputedFieldDetails.aspx address from designer parameters, either to add a
 * computed field or to edit a named one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class ComputedFieldDetails : eXPorter2Page<ComputedFieldDetailsParams>, IEPDesignerParamsOwner
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.ComputedFieldDetails1.GetPageTitle());
        }

        public static string GetRedirectAddressForAdd(EPDesignerParams pars)
        {
            return string.Format("~/designer/ComputedFieldDetails.aspx{0}", pars.Print());
        }

        public static string GetRedirectAddressForEdit(EPDesignerParams pars, string cfName)
        {
            // editCF is appended with & right after pars.Print(), and cfName is inserted as given,
            // without URL encoding.
            return string.Format("~/designer/ComputedFieldDetails.aspx{0}&editCF={1}", pars.Print(), cfName);
        }

        #region EPDesignerParams

        public EPDesignerParams EPDesignerParameters
        {
            get
            {
                // The page's gathered Parameters are returned as they are, typed as
                // EPDesignerParams.
                return Parameters;
            }
        }
        #endregion

        public override string GetMenuTitle()
        {
            return this.ComputedFieldDetails1.GetMenuTitle();
        }
    }
}
