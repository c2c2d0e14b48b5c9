/*
 * Dictionary security page that hosts SecurityStep2ObjDictGrid1. It sets a fixed title on the
 * first request only, and it builds its own address from step-one dictionary parameters. Its Back
 * button returns to the step-one dictionary page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2WebApplication.WebLogic;

using eXPorter2Common;

using eXPorter2DataRepo.models;

using eXPorter2Controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2ObjDict : eXPorter2Page<SecurityStep2ObjDictParams>
    {
        #region web events
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.SetTitle("Dictionary Security");
            }
        }
        #endregion

        public static string GetRedirectAddress(SecurityStep1DictParams pars)
        {
            return "~/admin/SecurityStep2ObjDict.aspx" + pars.Print();
        }

        #region common functions done per page

        #region IMenuItem
        public override string GetMenuTitle()
        {
            return "Dictionary Security";
        }
        #endregion

        #endregion

        #region navigation
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // History is notified before the redirect, and the current Parameters are passed back
            // so step one opens with the same values.
            HistoryManager.OnCancelButtonClick();

            this.Response.Redirect(SecurityStep1Dict.GetRedirectAddress(this.Parameters));
        }
        #endregion
    }
}
