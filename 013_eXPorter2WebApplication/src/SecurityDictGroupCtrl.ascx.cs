/*
 * Lets an admin edit which dictionaries a user group may use, working on a session-held list of
 * dictionary names until OK saves it. Both grids bind to the full dictionary view and filter it
 * against that list: the available grid shows names outside it and the selected grid shows names
 * inside it. Add and Remove change the list from the current page's ticked rows, rebind, then look
 * up the group's EPs whose dictionary has left the list, and while any are listed OK is disabled.
 * OK saves the list through CManagerDicts, Cancel discards it, and both clear it and go back.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;

using System.Data;
using System.Linq;
using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    public class SecurityDictGroupCtrl : eControl
    {
        protected Label LabelTitle;
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected Label LabelGroup;
        protected eTextBox TextBoxGroupName;
        protected Label LabelAvailable;
        protected Label LabelSelected;
        protected CheckBoxGridView GridViewDictAvail;
        protected Button ButtonAdd;
        protected Button ButtonRemove;
        protected CheckBoxGridView GridViewDictSel;
        protected Button ButtonCancel;
        protected Button ButtonOK;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdatePanel UpdatePanelDep;
        protected Repeater RepeaterSecurity;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Set on every request, postbacks included, so either grid can refetch its data
            // whenever it rebinds.
            this.GridViewDictAvail.GetDataTableDelegate = GetDataTableAvail;
            this.GridViewDictSel.GetDataTableDelegate = GetDataTableSel;
            if (!this.IsPostBack)
            {
                // On first load the session list is dropped so it is reloaded from the group's
                // stored assignments instead of reused from an earlier visit with the same key.
                Clear();
                MyDataBind();
                this.Page.SetFocus(this.TextBoxGroupName);
            }
        }

        private SecurityDictGroupParams Parameters
        {
            get
            {
                // The cast assumes the control sits on a SecurityDictGroup page; on any other page
                // this property throws.
                return (this.Page as SecurityDictGroup).Parameters;
            }
        }
        private void MyDataBind()
        {
            if (Parameters != null)
            {
                MyDataBind(Parameters.groupName);
            }
        }
        private void MyDataBind(string groupName)
        {
            this.GridViewDictAvail.MyDataBind();
            this.GridViewDictSel.MyDataBind();
            this.TextBoxGroupName.Text = groupName;

            // Each button is enabled only when its source grid has rows to move.
            ButtonAdd.Enabled = !this.GridViewDictAvail.IsTableEmpty;
            ButtonRemove.Enabled = !this.GridViewDictSel.IsTableEmpty;
        }
        /// <summary>
        /// Working copy of the group's dictionary names, kept in session under a fixed key plus the
        /// page's unique string so separate page instances keep separate lists. The first read
        /// loads the stored assignments and caches them, and setting null removes the entry so the
        /// next read reloads. Add and Remove change the returned list in place and never write it
        /// back through the setter.
        /// </summary>
        private List<string> volatileGroupDictNames
        {
            get
            {
                List<string> vgdN = (Session[WebLogic.oldWSKeys.SecurityDict_volatileGroups + ((this.Page as SecurityDictGroup).GetUniqueString())] as List<string>);

                if (vgdN == null)
                {
                    vgdN = CManagerDicts.GetDictNamesAssignedToGroup(Parameters.groupName);
                    this.volatileGroupDictNames = vgdN;
                }
                return vgdN;
            }
            set
            {
                if (value == null)
                {
                    Session.Remove(WebLogic.oldWSKeys.SecurityDict_volatileGroups + ((this.Page as SecurityDictGroup).GetUniqueString()));
                }
                else
                {
                    Session[WebLogic.oldWSKeys.SecurityDict_volatileGroups + ((this.Page as SecurityDictGroup).GetUniqueString())] = value;
                }
            }
        }
        private DataTable GetDataTableAvail()
        {
            dsViewDict.ViewDictionariesDataTable allDictionaries = CManagerDicts.GetViewDictionaries();
            this.GridViewDictAvail.IDFieldName = allDictionaries.DictNameColumn.ColumnName;

            List<string> dN = this.volatileGroupDictNames;
            // Example: with the list {A, B} the filter keeps every dictionary except A and B; with
            // an empty list the filter is cleared and all dictionaries are available.
            if (dN.Count > 0)
            {
                this.GridViewDictAvail.RowFilter = string.Format("{0} NOT IN {1}",
                eXPorter2Common.Common.EscapeValueForSqlQuotes(allDictionaries.DictNameColumn.ColumnName),
                eXPorter2Utils.Utils.ListToStringForSql(dN)
                );
            }
            else
            {
                this.GridViewDictAvail.RowFilter = null;
            }

            return allDictionaries;
        }
        private DataTable GetDataTableSel()
        {
            dsViewDict.ViewDictionariesDataTable allDictionaries = CManagerDicts.GetViewDictionaries();
            this.GridViewDictSel.IDFieldName = allDictionaries.DictNameColumn.ColumnName;

            List<string> dN = this.volatileGroupDictNames;
            // With an empty list this returns null instead of a table and leaves the previous
            // RowFilter untouched.
            if (dN.Count > 0)
            {
                this.GridViewDictSel.RowFilter = string.Format("{0} IN {1}",
                eXPorter2Common.Common.EscapeValueForSqlQuotes(allDictionaries.DictNameColumn.ColumnName),
                eXPorter2Utils.Utils.ListToStringForSql(dN)
                );
            }
            else
            {
                return null;
            }

            return allDictionaries;
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> dictionariesToAdd = this.GridViewDictAvail.GetSelectedValuesFromCurrentPage();
                List<string> currentDictionaries = this.volatileGroupDictNames;
                // Only ticks on the grid's current page count, and names already in the list are
                // skipped, so adding a name twice leaves one entry.
                foreach (string dN in dictionariesToAdd)
                {
                    if (currentDictionaries.IndexOf(dN) < 0)
                    {
                        currentDictionaries.Add(dN);
                    }
                }
                // The other grid's selection is cleared, then both grids rebind from the changed
                // list and the dependency panel is refreshed.
                this.GridViewDictSel.ClearSelection();
                MyDataBind();

                this.CheckDependencyRemove();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonAdd);
            }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> dictionariesToRemove = this.GridViewDictSel.GetSelectedValuesFromCurrentPage();
                List<string> currentDictionaries = this.volatileGroupDictNames;
                foreach (string dN in dictionariesToRemove)
                {
                    // List.Remove drops the first match and ignores names that are not in the
                    // list.
                    currentDictionaries.Remove(dN);
                }
                this.GridViewDictAvail.ClearSelection();
                MyDataBind();

                this.CheckDependencyRemove();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonRemove);
            }
        }
        /// <summary>
        /// Returns, grouped by dictionary, the names of EPs granted to the group through
        /// UsergroupEP whose report uses a dictionary not in selDictNames, or null when there are
        /// none. With a null or empty selDictNames the NOT IN clause is left out, so every
        /// dictionary reached this way is reported.
        /// </summary>
        private List<CSecurityDictDataItem> GetDependentEPsRemove(List<string> selDictNames, string groupName)
        {
            string sql = string.Format(
                "SELECT DISTINCT EP.EPName, Dictionary.DictName FROM EP INNER JOIN Report ON EP.IDReport = Report.IDReport INNER JOIN Dictionary ON Report.DictName = Dictionary.DictName INNER JOIN UsergroupEP ON Report.IDReport = UsergroupEP.EPIDReport WHERE (UsergroupEP.UsergroupName = '{0}')",
                eXPorter2Common.Common.EscapeValueForSqlQuotes(groupName));
            if (selDictNames != null && selDictNames.Count > 0)
            {
                sql += string.Format(" AND (Dictionary.DictName NOT IN {0})", eXPorter2Utils.Utils.ListToStringForSql(selDictNames));
            }
            List<CSecurityDictDataItem> rtrn = new List<CSecurityDictDataItem>();
            using (TransactionReference translocal = new TransactionReference())
            {
                using (eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter ad = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter>())
                {
                    DataTable dt = translocal.ExecuteQuery(sql, ad);

                    // Rows are grouped by DictName: rows (E1, D1), (E2, D1), (E3, D2) yield two
                    // items, D1 with [E1, E2] and D2 with [E3].
                    DataTable dtDicts = eXPorter2Utils.DataTableHelper.SelectDistinct(dt, "DictName");
                    foreach (DataRow dr in dtDicts.Rows)
                    {
                        string dictName = dr[0].ToString();
                        DataRow[] dr2 = dt.Select(string.Format("DictName='{0}'", eXPorter2Common.Common.EscapeValueForSqlQuotes(dictName)));
                        List<string> epNames = new List<string>(dr2.Length);
                        foreach (DataRow dr3 in dr2)
                        {
                            epNames.Add(dr3["EPName"].ToString());
                        }
                        CSecurityDictDataItem sr = new CSecurityDictDataItem(groupName, dictName, epNames);
                        rtrn.Add(sr);
                    }
                }
            }
            // An empty result becomes null, which CheckDependencyRemove treats the same as having
            // no dependencies.
            if (rtrn.Count == 0)
            {
                return null;
            }
            return rtrn;
        }
        /// <summary>
        /// Called after every Add and Remove against the current list, so the panel shows the state
        /// after the latest edit and does not accumulate entries.
        /// </summary>
        private void CheckDependencyRemove()
        {
            List<string> currentDictionaries = this.volatileGroupDictNames;
            List<CSecurityDictDataItem> dependentDics = this.GetDependentEPsRemove(currentDictionaries, Parameters.groupName);
            if (dependentDics != null && dependentDics.Count > 0)
            {
                this.Show(dependentDics);
            }
            else
            {
                this.Hide();
            }
        }

        public void Show(List<CSecurityDictDataItem> data)
        {
            RepeaterSecurity.DataSource = data;
            RepeaterSecurity.DataBind();
            this.UpdatePanelDep.Update();
            // OK stays disabled while dependent EPs are listed, so the list cannot be saved while
            // it drops a dictionary that the group's EPs still use.
            this.ButtonOK.Enabled = false;
        }
        public void Hide()
        {
            // Acts only when the repeater holds items, so OK is re-enabled only after a Show;
            // otherwise the panel and the button are left as they are.
            if (RepeaterSecurity.Items.Count > 0)
            {
                RepeaterSecurity.DataSource = null;
                RepeaterSecurity.DataBind();
                this.UpdatePanelDep.Update();
                this.ButtonOK.Enabled = true;
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> currentDictionaries = this.volatileGroupDictNames;
                // Saves the whole working list as the group's assignment, then leaves the page.
                CManagerDicts.AssignDictionariesToGroup(currentDictionaries, Parameters.groupName);
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonOK);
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
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private void Clear()
        {
            this.volatileGroupDictNames = null;
        }
        private void GoBack()
        {
            // The session list is cleared before redirecting, and endResponse true stops the rest
            // of the request after Redirect.
            Clear();
            WebLogic.HistoryManager.OnCancelButtonClick();
            // Parameters is cast to SecurityStep1DictParams to build the address of the previous
            // step.
            this.Response.Redirect(SecurityStep1Dict.GetRedirectAddress((SecurityStep1DictParams)Parameters), true);
        }

        //menu & page title functions
        public string GetMenuTitle()
        {
            // Falls back to an empty string when the MenuTitle resource is missing.
            string title = string.Empty;
            object obj = this.GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                title = obj.ToString();
            }
            return title;
        }
        public object GetPageTitle()
        {
            // Returns the resource object as it is, which is null when PageTitle is missing.
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
