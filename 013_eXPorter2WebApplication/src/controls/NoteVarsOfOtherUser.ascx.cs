/*
 * Shows a notice when the report being designed belongs to another user. On first load, the
 * label's existing text is used as a format string. It is filled with the owner name, "View" or
 * "EP" by report type, and the report name, all read from DesignerParamsManager. When the owner is
 * the current user, the whole notice div is hidden.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using eXPorter2DataAccess;
using eXPorter2Controls;
using Resources;


namespace eXPorter2WebApplication.controls
{
    public class NoteVarsOfOtherUser : eXPorter2Controls.eControl
    {
        #region Member
        protected HtmlGenericControl divVarsOfOtherUser;
        protected Label lblVarsOfOtherUser;
        #endregion

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        #endregion

        #region Properties

        private string reportOwnerName
        {
            get
            {
                return DesignerParamsManager.reportOwner;
            }
        }

        #endregion

        #region private void MyDataBind

        private void MyDataBind()
        {
            // String == is ordinal and case-sensitive, so "Smith" and "smith" count as different
            // users.
            if (reportOwnerName != Current.user.UserName)
            {
                string tmp = DesignerParamsManager.reportType == EReport.View ? "View" : "EP";
                // The placeholders {0}, {1} and {2} come from the label's markup text; binding
                // only on first load keeps it from being formatted a second time.
                lblVarsOfOtherUser.Text = string.Format(lblVarsOfOtherUser.Text,
                    reportOwnerName,
                    tmp,
                    DesignerParamsManager.reportName
                    );
            }
            else
            {
                divVarsOfOtherUser.Visible = false;
            }
        }

        #endregion
    }
}
