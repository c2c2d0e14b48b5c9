/*
 * Control for a security step that shows one user's name and full name and a grid of the
 * dictionaries assigned to that user. The user name comes from the hosting page's parameters;
 * without them the control redirects to the first step. The grid gets its rows through a delegate
 * assigned on every load, and when the user has no dictionaries a notice is shown and the Show
 * button is disabled. A dictionary is chosen either by selecting a row and pressing Show or by the
 * row's SelectDict command; both lead to the SecurityEPUser page.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class SecurityStep3EPUserCtrl : eXPorter2Controls.eControl
    {
        protected global::System.Web.UI.WebControls.Label lblUserDictEdit;

        protected global::System.Web.UI.WebControls.Panel pnlEPSecurity;

        protected global::System.Web.UI.WebControls.Panel pnlSearch;

        protected global::System.Web.UI.WebControls.Label lblUser;

        protected global::System.Web.UI.WebControls.TextBox TextBoxUserName;

        protected global::System.Web.UI.WebControls.Label lblFullName;

        protected global::System.Web.UI.WebControls.TextBox TextBoxFullName;

        protected global::System.Web.UI.WebControls.Label lblSelectedDictionaries;

        protected global::eXPorter2Controls.RadioGridView GridViewDict;

        protected global::System.Web.UI.WebControls.Button ButtonBack;

        protected global::System.Web.UI.WebControls.Button ButtonShowEPs;

        protected global::System.Web.UI.WebControls.Label LabelNoDictsAssigned;

        #region Page events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no user to show, so the user is sent back to step one.
            if (this.Parameters == null)
            {
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(SecurityStep1EP.GetRedirectAddress(), true);
            }
            ((SortGridView)this.GridViewDict).GetDataTableDelegate = new SortGridView.DGetDataTable(this.GetDataTable);
            // The data delegate above is assigned on every request, not only the first, so it is
            // in place whenever the grid asks for data during a postback.
            if (this.IsPostBack == false)
            {
                this.MyDataBind();
                this.Page.SetFocus(this.TextBoxUserName);
            }
        }
        #endregion

        #region Params
        /// <summary>
        /// Casts the hosting page to SecurityStep3EPUser, so on any other page this access throws a
        /// cast error.
        /// </summary>
        private SecurityStep3EPUserParams Parameters
        {
            get
            {
                return ((SecurityStep3EPUser)this.Page).Parameters;
            }
        }
        #endregion

        #region MyDataBind
        private void MyDataBind()
        {
            // An unknown user leaves both text boxes empty, but the grid is still bound.
            ds1.UserRow drUser = CManagerUsers.GetUser(this.Parameters.userName);
            if (drUser != null)
            {
                this.TextBoxUserName.Text = drUser.UserName;
                this.TextBoxFullName.Text = drUser.FullName;
            }
            ((SortGridView)this.GridViewDict).MyDataBind();
            // Emptiness is read after binding: with no rows the notice shows and Show is disabled,
            // so it cannot be pressed without a dictionary to pick.
            bool isEmpty = ((EmptyGridView)this.GridViewDict).IsTableEmpty;
            this.LabelNoDictsAssigned.Visible = isEmpty;
            this.ButtonShowEPs.Enabled = !isEmpty;
        }
        #endregion

        #region data tables to data grids
        private DataTable GetDataTable()
        {
            // Also sets the grid's ID field to the dictionary name column, so selected rows are
            // identified by dictionary name.
            dsViewDict.ViewDictionariesDataTable dtDicts = CManagerDicts.GetViewDictionariesByUserName(this.Parameters.userName);
            this.GridViewDict.IDFieldName = dtDicts.DictNameColumn.ColumnName;
            return dtDicts;
        }
        #endregion

        #region Buttons
        protected void ButtonShowEPs_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected ID is URL-decoded before use, and only a non-null name leads to the
                // redirect.
                string dictName = Utils.UrlDecode(this.GridViewDict.GetSelectedRowIDValue);
                if (dictName != null)
                {
                    this.ActualSelectDict(dictName);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonShowEPs);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                eXPorter2WebApplication.WebLogic.HistoryManager.OnCancelButtonClick();
                // Returns to step two with the same parameters after HistoryManager has recorded
                // the cancel.
                this.Response.Redirect(SecurityStep2EP.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void GridViewDict_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Other command names are ignored; for SelectDict the command argument carries the
            // dictionary name.
            if (e.CommandName == "SelectDict")
            {
                string dictName = e.CommandArgument.ToString();
                if (dictName != null)
                {
                    this.ActualSelectDict(dictName);
                }
            }
        }

        /// <summary>
        /// Both selection paths end here, passing the user parameters and the dictionary name into
        /// the SecurityEPUser address.
        /// </summary>
        private void ActualSelectDict(string dictName)
        {
            eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(SecurityEPUser.GetRedirectAddress(this.Parameters, dictName));
        }
        #endregion

        #region Menu Title
        /// <summary>
        /// Returns the localized MenuTitle resource, or an empty string when it is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string ret = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                ret = obj.ToString();
            }
            return ret;
        }
        #endregion

        #region Page Title
        /// <summary>
        /// Returns the raw resource object, which is null when PageTitle is missing.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
