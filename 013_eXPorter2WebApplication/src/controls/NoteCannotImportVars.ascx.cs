/*
 * Shows a note that variables cannot be imported, but only when the report owner is a basic user.
 * If the current user is that owner, only the current-user label stays visible. Otherwise the
 * owner label is shown, with its text formatted to name the role: "View" for view reports and "EP"
 * for the rest. A non-basic owner hides the whole note.
 */
using System;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2DataSets;

namespace eXPorter2WebApplication.controls
{
    public partial class NoteCannotImportVars : eXPorter2Controls.eControl
    {
        #region delegations

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                MyDataBind();
        }

        #endregion

        #region inits

        private string reportOwnerName
        {
            get
            {
                return DesignerParamsManager.reportOwner;
            }
        }

        private bool reportOwnerIsNotBasicUserUser
        {
            get
            {
                // Fetches the owner's user row each time the property is read; the row must exist
                // for the UserType check.
                ds1.UserRow reportOwner = CManagerUsers.GetUser(reportOwnerName);
                return (reportOwner.UserType != (int)EUserType.Basic);
            }
        }

        private void MyDataBind()
        {
            if (!reportOwnerIsNotBasicUserUser)
            {
                string reportOwnerRole = DesignerParamsManager.reportType == EReport.View ? "View" : "EP";
                if (reportOwnerName == Current.user.UserName)
                {
                    lblReportOwnerNotAdvanced.Visible = false;
                }
                else
                {
                    lblCurrentUserNotAdvanced.Visible = false;
                    // Fills the {0} placeholder in the label text defined in markup.
                    lblReportOwnerNotAdvanced.Text = string.Format(lblReportOwnerNotAdvanced.Text, reportOwnerRole);
                }
            }
            else
            {
                divCannotImportVars.Visible = false;
            }
        }

        #endregion
    }
}
