/*
 * Page that hosts LPFileManagement1 and takes its titles from it. It also builds its own address
 * from designer parameters and asks Internet Explorer for edge mode.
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
    public partial class LPFileManagement : eXPorter2Page<LPFileManagementParams>, ICustomIECompatibility
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPFileManagement1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return string.Format("~/lpDesigner/LPFileManagement.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle()
        {            
            return LPFileManagement1.GetMenuTitle();
        }

        #region ICustomIECompatibility

        public string Get_X_UA_Compatible()
        {
            return "IE=edge";
        }

        #endregion
    }

    /// <summary>
    /// Adds nothing to LPDesignerParams, so this page gathers exactly the designer parameters.
    /// </summary>
    public class LPFileManagementParams : LPDesignerParams
    {
    }
}
