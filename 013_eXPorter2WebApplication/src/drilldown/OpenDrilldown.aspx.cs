/*
 * Lists drilldown sets and drilldowns on two tabs and offers a button to create each. The tab to
 * show comes from the tabIdx request value, which GetRedirectAddress writes.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Logic;

namespace eXPorter2WebApplication.drilldown
{
    public partial class OpenDrilldown : ePage
    {
        public enum ETab { drilldownSets, drilldowns };

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        public static string GetRedirectAddress(OpenDrilldown.ETab eTab)
        {
            // drilldownSets maps to 0 and drilldowns to 1.
            int tabIdx = eTab == ETab.drilldownSets ? 0 : 1;
            return string.Format("~/drilldown/OpenDrilldown.aspx?tabIdx={0}", tabIdx);
        }

        #region Private methods

        private void MyDataBind()
        {
            int tabIdx;
            // A missing or non-numeric value selects tab 0; any other integer goes to
            // lblSelectedTab unchanged.
            if(!int.TryParse(Request["tabIdx"], out tabIdx))
                tabIdx = 0;
            lblSelectedTab.Text = tabIdx.ToString();
            // Both create buttons stay disabled for users who are not drilldown designers
            // according to Current.
            bool hasPermissions = Current.UserIsDrilldownDesigner();
            btnCreateDrilldown.Enabled = hasPermissions;
            btnCreateDrilldownSet.Enabled = hasPermissions;
        }

        #endregion

        #region Button Handlers

        protected void btnCreateDrilldown_Click(object sender, EventArgs e)
        {
            Response.Redirect(CreateDrilldown.GetRedirectAddress());
        }
        protected void btnCreateDrilldownSet_Click(object sender, EventArgs e)
        {
            Response.Redirect(NewDrilldownSet.GetRedirectAddress());
        }

        #endregion
    }
}
