/*
 * User control for a step that lists the dictionaries assigned to a group and lets the user pick
 * one. It reads its parameters from the hosting page. On every request it plugs GetDataTable into
 * the radio grid, which then loads rows for the group name. A dictionary can be chosen with the
 * Show button, using the grid's selected row, or with a SelectDict row command; both lead to the
 * same redirect carrying the group parameters and the dictionary name. Titles come from the
 * control's local resources.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Data;
using System.Linq;

using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3EPGroupCtrl : eXPorter2Controls.eControl
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Missing parameters mean there is no group to list, so the user is sent back to the
            // first step.
            if (Parameters == null)
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(SecurityStep1EP.GetRedirectAddress(), true);

            // This is assigned on every request, postbacks included, and before MyDataBind runs,
            // so the grid has its data source whenever it binds.
            GridViewDict.GetDataTableDelegate = GetDataTable;

            if (!IsPostBack)
            {
                MyDataBind();

                Page.SetFocus(TextBoxUserGroup);
            }
        }

        #endregion Events

        #region Methods

        private SecurityStep3EPGroupParams Parameters
        {
            get
            {
                // The cast ties this control to SecurityStep3EPGroup pages; hosting it on any
                // other page throws InvalidCastException here.
                return ((SecurityStep3EPGroup)this.Page).Parameters;
            }
        }

        private void MyDataBind()
        {
            TextBoxUserGroup.Text = Parameters.groupName;
            GridViewDict.MyDataBind();

            // Emptiness is read after binding. An empty group shows the no-dictionaries label and
            // disables the Show button.
            var isEmpty = GridViewDict.IsTableEmpty;
            LabelNoDictsAssigned.Visible = isEmpty;
            ButtonShowEPs.Enabled = !isEmpty;
        }

        private System.Data.DataTable GetDataTable()
        {
            eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable dict = CManagerDicts.GetViewDictionariesByGroup(Parameters.groupName);
            // The ID field is set to the dictionary name column each time data is fetched, so the
            // grid's selected ID is a dictionary name.
            GridViewDict.IDFieldName = dict.DictNameColumn.ColumnName;
            return dict;
        }

        #endregion Methods

        #region Buttons

        protected void ButtonShowEPs_Click(object sender, EventArgs e)
        {
            try
            {
                // The stored ID is URL-decoded before use. A null result means no row is selected,
                // and nothing happens.
                var dictName = Utils.UrlDecode(GridViewDict.GetSelectedRowIDValue);
                if (dictName != null)
                    ActualSelectDict(dictName);
            }
            catch (System.Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonShowEPs);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The history manager is told about the cancel before the redirect back to the
                // first step, which reuses the current parameters.
                eXPorter2WebApplication.WebLogic.HistoryManager.OnCancelButtonClick();
                Response.Redirect(SecurityStep1EP.GetRedirectAddress(Parameters));
            }
            catch (System.Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        #endregion Buttons

        #region GridView

        protected void GridViewDict_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Other command names are ignored; the argument of SelectDict is the dictionary name
            // itself, with no decoding.
            if (e.CommandName == "SelectDict")
            {
                // Get the dictionary name from the event
                string dictName = e.CommandArgument.ToString();
                if (dictName != null)
                    ActualSelectDict(dictName);
            }
        }
        #endregion GridView

        #region NextPage

        private void ActualSelectDict(string dictName)
        {
            eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(SecurityEPGroup.GetRedirectAddress(Parameters, dictName));
        }

        #endregion NextPage

        #region Titles

        public string GetMenuTitle()
        {
            string menuTitle = String.Empty;
            object oMenuTitle = base.GetLocalResourceObject("MenuTitle");
            // A missing resource yields an empty menu title, while GetPageTitle returns the raw
            // resource object, which may be null.
            if (oMenuTitle != null)
                menuTitle = oMenuTitle.ToString();

            return menuTitle;
        }

        public object GetPageTitle()
        {
            return base.GetLocalResourceObject("PageTitle");
        }

        #endregion Titles
    }
}
