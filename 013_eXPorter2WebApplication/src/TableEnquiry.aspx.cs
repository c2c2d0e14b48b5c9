/*
 * Hosts the designer's table enquiry control and takes the page title and menu title from it. Its
 * address is the designer page path followed by the printed designer parameters.
 * TableEnquiryParams adds nothing to EPDesignerParams and serves only as this page's parameter
 * type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ServiceModel;

using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class TableEnquiry : global::eXPorter2WebApplication.eXPorter2Page<TableEnquiryParams>

    {
        protected TableEnquiryCtrl TableEnquiry1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(TableEnquiry1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            string ret = string.Format("~/designer/TableEnquiry.aspx{0}", pars.Print());
            return ret;
        }

        #region IMenuController Members

        public override string GetMenuTitle()
        {
            return TableEnquiry1.GetMenuTitle();
        }

        #endregion
    }

    public class TableEnquiryParams : EPDesignerParams
    {
    }
}
