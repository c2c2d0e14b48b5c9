using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// The LPs one user holds directly: the user's counterpart of SecurityLPGroupCtrl.
    /// </summary>
    public partial class SecurityLPUserCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            GridViewLPsAvail.GetDataTableDelegate = this.GetDataTableAvail;
            GridViewLPsSel.GetDataTableDelegate = this.GetDataTableSel;

            if (!this.IsPostBack)
            {
                Clear();
                MyDataBind();
                this.Page.SetFocus(TextBoxUserName);
            }
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> volatileValues = volatileUserLPNames;
                foreach (string val in GridViewLPsAvail.GetSelectedValuesFromCurrentPage())
                {
                    if (volatileValues.IndexOf(val) < 0)
                    {
                        volatileValues.Add(val);
                    }
                }
                GridViewLPsSel.ClearSelection();
                MyDataBind();
                CheckDependencyAdd();
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", ButtonAdd); }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> volatileValues = volatileUserLPNames;
                foreach (string val in GridViewLPsSel.GetSelectedValuesFromCurrentPage())
                {
                    volatileValues.Remove(val);
                }
                GridViewLPsAvail.ClearSelection();
                MyDataBind();
                CheckDependencyAdd();
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", ButtonRemove); }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> allLPNames = volatileUserLPNames;
                List<EPDictPair> epdictPairs = LPDependencyManager.GetDependentEPDictPairs_User(allLPNames, Parameters.userName);
                CManagerLP.AssignLPsToUser(allLPNames, Parameters.userName, epdictPairs, true);
                GoBack();
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", ButtonOK); }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", sender as Control); }
        }

        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                GridViewLPsAvail.MyDataBind();
                ButtonAdd.Enabled = !GridViewLPsAvail.IsTableEmpty;
            }
            catch (Exception eb) { WebUtils.Alert(MyError.Print(eb), "error", sender as Control); }
        }

        private SecurityLPUserParams Parameters { get { return ((SecurityLPUser)this.Page).Parameters; } }

        private void MyDataBind()
        {
            if (Parameters != null)
            {
                string selType = ddlLPType.SelectedValue;
                ds1.LPTypeDataTable dtLPType = CManagerLPTypes.GetLPTypes();
                ddlLPType.DataSource = dtLPType;
                ddlLPType.DataTextField = dtLPType.LPTypeNameColumn.ColumnName;
                ddlLPType.DataValueField = dtLPType.LPTypeNameColumn.ColumnName;
                ddlLPType.DataBind();
                if (ddlLPType.Items.FindByValue(selType) != null) ddlLPType.SelectedValue = selType;

                GridViewLPsAvail.MyDataBind();
                GridViewLPsSel.MyDataBind();
                TextBoxUserName.Text = Parameters.userName;
                ButtonAdd.Enabled = !GridViewLPsAvail.IsTableEmpty;
                ButtonRemove.Enabled = !GridViewLPsSel.IsTableEmpty;
            }
        }

        /// <summary>
        /// The working list, kept in the session under the page's unique string and loaded from
        /// the user's saved assignment when empty.
        /// </summary>
        private List<string> volatileUserLPNames
        {
            get
            {
                string key = WebLogic.oldWSKeys.SecurityLP_volatileUsers + ((SecurityLPUser)this.Page).GetUniqueString();
                List<string> names = Session[key] as List<string>;
                if (names == null)
                {
                    names = CManagerLP.GetLPNamesAssignedToUserOnly(Parameters.userName);
                    Session[key] = names;
                }
                return names;
            }
        }

        private DataTable GetDataTableAvail()
        {
            dsViewLP.ViewLPListDataTable dt = CManagerLP.GetWholeLPList();
            GridViewLPsAvail.IDFieldName = dt.LPNameColumn.ColumnName;

            List<string> filters = new List<string>();
            string searchTxt = TextBoxSearch.Text.Trim();
            if (searchTxt.Length > 0)
            {
                filters.Add(String.Format("{0} LIKE '%{1}%'", dt.LPNameColumn.ColumnName, Common.EscapeValueForSqlLike(searchTxt)));
            }
            if (ddlLPType.SelectedIndex >= 0)
            {
                filters.Add(String.Format("{0}='{1}'", dt.LPTypeNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(ddlLPType.SelectedValue)));
            }
            if (volatileUserLPNames.Count > 0)
            {
                filters.Add(String.Format("{0} NOT IN {1}", dt.LPNameColumn.ColumnName, Utils.ListToStringForSql(volatileUserLPNames)));
            }
            GridViewLPsAvail.RowFilter = filters.Count > 0 ? String.Join(" AND ", filters.ToArray()) : null;
            return dt;
        }

        private DataTable GetDataTableSel()
        {
            if (volatileUserLPNames.Count == 0)
            {
                return null;
            }
            dsViewLP.ViewLPListDataTable dt = CManagerLP.GetWholeLPList();
            GridViewLPsSel.IDFieldName = dt.LPNameColumn.ColumnName;
            GridViewLPsSel.RowFilter = String.Format("{0} IN {1}", dt.LPNameColumn.ColumnName, Utils.ListToStringForSql(volatileUserLPNames));
            return dt;
        }

        /// <summary>
        /// Shows the EPs the added LPs need that the user cannot reach yet.
        /// </summary>
        private void CheckDependencyAdd()
        {
            List<string> selectedLPNames = volatileUserLPNames;
            DataTable dt = selectedLPNames.Count > 0 ? LPDependencyManager.GetDependentEPsAdd_User(selectedLPNames, Parameters.userName) : null;
            if (dt != null && dt.Rows.Count > 0)
            {
                SecurityAddLPDashCtrl1.Show(Parameters.userName, false, dt);
            }
            else
            {
                SecurityAddLPDashCtrl1.Hide();
            }
        }

        private void Clear()
        {
            Session.Remove(WebLogic.oldWSKeys.SecurityLP_volatileUsers + ((SecurityLPUser)this.Page).GetUniqueString());
        }

        private void GoBack()
        {
            this.Clear();
            WebLogic.HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(SecurityStep2LP.GetRedirectAddress(Parameters), true);
        }

        public string GetMenuTitle()
        {
            object oStr = GetLocalResourceObject("MenuTitle");
            return oStr != null ? oStr.ToString() : String.Empty;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
