using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// The EPs of one dictionary that a user group holds: the group's counterpart of
    /// SecurityEPUserCtrl.
    /// </summary>
    public partial class SecurityEPGroupCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(SecurityStep1EP.GetRedirectAddress(), true);
            }

            GridViewEPsAvail.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTableAvail);
            GridViewEPsSel.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTableSel);

            if (!IsPostBack)
            {
                Clear();
                MyDataBind();

                ds1.EPTypeDataTable epTypes = CManagerEPTypes.GetEPTypes();
                ddlEPType.DataSource = epTypes;
                ddlEPType.DataTextField = epTypes.EPTypeNameColumn.ColumnName;
                ddlEPType.DataValueField = epTypes.EPTypeNameColumn.ColumnName;
                ddlEPType.DataBind();

                this.Page.SetFocus(TextBoxGroupName);
            }
        }

        private SecurityEPGroupParams Parameters
        {
            get { return ((SecurityEPGroup)Page).Parameters; }
        }

        private void MyDataBind()
        {
            GridViewEPsAvail.MyDataBind();
            GridViewEPsSel.MyDataBind();

            TextBoxGroupName.Text = Parameters.groupName;
            TextBoxDictName.Text = Parameters.dictName;

            ButtonAdd.Enabled = !GridViewEPsAvail.IsTableEmpty;
            ButtonRemove.Enabled = !GridViewEPsSel.IsTableEmpty;
        }

        /// <summary>
        /// The working list, kept in the session under the page's unique string and loaded from
        /// the group's saved assignment when empty.
        /// </summary>
        private List<string> volatileGroupEPNames
        {
            get
            {
                string key = WebLogic.oldWSKeys.SecurityEP_volatileGroups + ((SecurityEPGroup)Page).GetUniqueString();
                List<string> names = Session[key] as List<string>;
                if (names == null)
                {
                    names = CManagerReport.GetEPNamesAssignedToGroup(Parameters.groupName, Parameters.dictName);
                    Session[key] = names;
                }
                return names;
            }
        }

        private DataTable GetDataTableAvail()
        {
            dsViewReport.ViewEPListDataTable tbl = CManagerReport.GetWholeEPList();
            GridViewEPsAvail.IDFieldName = tbl.EPNameColumn.ColumnName;

            List<string> filters = new List<string>();
            filters.Add(tbl.DictNameColumn.ColumnName + "='" + Common.EscapeValueForSqlQuotes(Parameters.dictName) + "'");
            string search = TextBoxSearch.Text.Trim();
            if (search.Length > 0)
            {
                filters.Add(tbl.EPNameColumn.ColumnName + " LIKE '%" + Common.EscapeValueForSqlLike(search) + "%'");
            }
            if (ddlEPType.SelectedIndex >= 0)
            {
                filters.Add(tbl.EPTypeNameColumn.ColumnName + "='" + Common.EscapeValueForSqlQuotes(ddlEPType.SelectedValue) + "'");
            }
            if (volatileGroupEPNames.Count > 0)
            {
                filters.Add(tbl.EPNameColumn.ColumnName + " NOT IN " + Utils.ListToStringForSql(volatileGroupEPNames));
            }
            GridViewEPsAvail.RowFilter = string.Join(" AND ", filters.ToArray());
            return tbl;
        }

        private DataTable GetDataTableSel()
        {
            if (volatileGroupEPNames.Count == 0)
            {
                return null;
            }
            dsViewReport.ViewEPListDataTable tbl = CManagerReport.GetWholeEPList();
            GridViewEPsSel.IDFieldName = tbl.EPNameColumn.ColumnName;
            GridViewEPsSel.RowFilter = tbl.EPNameColumn.ColumnName + " IN " + Utils.ListToStringForSql(volatileGroupEPNames) + " AND " +
                tbl.DictNameColumn.ColumnName + "='" + Common.EscapeValueForSqlQuotes(Parameters.dictName) + "'";
            return tbl;
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> names = volatileGroupEPNames;
                foreach (string item in GridViewEPsAvail.GetSelectedValuesFromCurrentPage())
                {
                    if (names.IndexOf(item) < 0)
                    {
                        names.Add(item);
                    }
                }
                GridViewEPsSel.ClearSelection();
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonAdd);
            }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> names = volatileGroupEPNames;
                foreach (string item in GridViewEPsSel.GetSelectedValuesFromCurrentPage())
                {
                    names.Remove(item);
                }
                GridViewEPsAvail.ClearSelection();
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonRemove);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                CManagerReport.AssignEPsToGroup(volatileGroupEPNames, Parameters.groupName, Parameters.dictName);
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", ButtonOK);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                GridViewEPsAvail.MyDataBind();
                ButtonAdd.Enabled = !GridViewEPsAvail.IsTableEmpty;
            }
            catch (Exception e)
            {
                WebUtils.Alert(MyError.Print(e), "error", (Control)sender);
            }
        }

        private void Clear()
        {
            Session.Remove(WebLogic.oldWSKeys.SecurityEP_volatileGroups + ((SecurityEPGroup)Page).GetUniqueString());
        }

        private void GoBack()
        {
            Clear();
            WebLogic.HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep3EPGroup.GetRedirectAddress(Parameters), true);
        }

        public string GetMenuTitle()
        {
            object o = this.GetLocalResourceObject("MenuTitle");
            return o != null ? o.ToString() : string.Empty;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
