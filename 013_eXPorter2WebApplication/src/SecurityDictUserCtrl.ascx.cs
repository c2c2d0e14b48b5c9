/*
 * Edits which dictionaries are assigned directly to one user, staging the changes in a session
 * list before saving. The list is keyed by the host page's unique string and loaded from the
 * database on first use. The available and selected grids both read the full dictionary table,
 * filtered NOT IN or IN that list, and a third grid shows dictionaries the user gets through
 * groups. Add and remove change the list, rebind and then query for EPs and owned dictionaries
 * that would fall outside the new selection; while any are found a warning repeater is shown and
 * OK is disabled. OK saves the list and goes back, and leaving clears the staged list.
 */
namespace eXPorter2WebApplication {
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;

  using eXPorter2Common;

  using eXPorter2WebApplication.WebLogic;

  using Flan.Controls;

  using eXPorter2Controls;

  using eXPorter2DataAccess;
  using eXPorter2Worker;
  using eXPorter2DataSets.ds2TableAdapters;
  using eXPorter2DataSets;
  using eXPorter2Utils;

  /// <summary>
  /// Control to manage user's dictionaries
  /// </summary>
  public partial class SecurityDictUserCtrl : eControl {

    /// <summary>
    /// Grid callbacks are set on every request because the control object is rebuilt each time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
      ((SortGridView)this.GridViewDictAvail).GetDataTableDelegate = GetDataTableAvail;
      ((SortGridView)this.GridViewDictSel).GetDataTableDelegate = GetDataTableSel;
      ((SortGridView)this.GridViewDictAssignedByGroup).GetDataTableDelegate = GetDataTableAssignedByGroup;
      if (!this.IsPostBack) {
        // Drops any staged list left under the same key so this visit starts from the database
        // state.
        Clear();
        this.MyDataBind();

        // focus on first control
        this.Page.SetFocus(this.TextBoxUserName);
      }
    }//end Page_Load


    #region manager dictionaries for user

    private SecurityDictUserParams Parameters {
      // Casts the host page, so the control must sit on a SecurityDictUser page.
      get { return ((SecurityDictUser)Page).Parameters; }
    }

    private void MyDataBind() {
      // Without parameters no user is known and nothing is bound.
      if (this.Parameters != null) {
        MyDataBind(this.Parameters.userName);
      }
    }

    /// <summary>
    /// Rebinding each grid runs its callback, which reads the current staged list.
    /// </summary>
    private void MyDataBind(string username) {
      ((SortGridView)this.GridViewDictAvail).MyDataBind();
      ((SortGridView)this.GridViewDictSel).MyDataBind();
      ((SortGridView)this.GridViewDictAssignedByGroup).MyDataBind();
      ds1.UserRow userRow = CManagerUsers.GetUser(username);
      if (userRow != null) {
        this.TextBoxUserName.Text = userRow.UserName;
        this.TextBoxFullName.Text = userRow.FullName;
      }

      // Add and remove are enabled only when their grid has rows to pick from.
      this.ButtonAdd.Enabled = !this.GridViewDictAvail.IsTableEmpty;
      this.ButtonRemove.Enabled = !this.GridViewDictSel.IsTableEmpty;
    }//end MyDataBind

    /// <summary>
    /// Lazily loads the user's directly assigned dictionary names and keeps them in session; the
    /// click handlers change this same list in place.
    /// </summary>
    private List<string> volatileUserDictNames {
      get {
        List<string> list = Session[WebLogic.oldWSKeys.SecurityDict_volatileUsers + ((SecurityDictUser)Page).GetUniqueString()] as List<string>;
        if (list == null) {
          list = CManagerDicts.GetDictsAssignedToUserNameOnly(this.Parameters.userName);
          this.volatileUserDictNames = list;
        }
        return list;
      }
      set {
        // Assigning null removes the session entry, so the next read reloads from the database.
        if (value == null) {
          this.Session.Remove(WebLogic.oldWSKeys.SecurityDict_volatileUsers + ((SecurityDictUser)Page).GetUniqueString());
        } else {
          this.Session[WebLogic.oldWSKeys.SecurityDict_volatileUsers + ((SecurityDictUser)Page).GetUniqueString()] = value;
        }
      }
    }

    private DataTable GetDataTableAvail() {
      dsViewDict.ViewDictionariesDataTable dt = CManagerDicts.GetViewDictionaries();
      GridViewDictAvail.IDFieldName = dt.DictNameColumn.ColumnName;

      // add filter to retrieve only dictionaries not associated with the user volatileyet
      List<string> users = this.volatileUserDictNames;
      // With names staged the available grid hides them; with none staged the filter is cleared
      // and every dictionary is offered.
      if (users.Count > 0) {
        ((SortGridView)this.GridViewDictAvail).RowFilter = String.Format("{0} NOT IN {1}",
          Common.EscapeValueForSqlQuotes(dt.DictNameColumn.ColumnName),
          Utils.ListToStringForSql(users));
      } else {
        ((SortGridView)this.GridViewDictAvail).RowFilter = null;
      }

      return dt;
    }//end GetDataTableAvail

    private DataTable GetDataTableSel() {
      dsViewDict.ViewDictionariesDataTable dt = CManagerDicts.GetViewDictionaries();
      GridViewDictSel.IDFieldName = dt.DictNameColumn.ColumnName;

      // add filter to retrieve only dictionaries associated with the selected users volatileyet
      List<string> users = this.volatileUserDictNames;
      // The selected grid shows only staged names; with none staged no table is returned at all.
      if (users.Count > 0) {
        ((SortGridView)this.GridViewDictSel).RowFilter = String.Format("{0} IN {1}",
          Common.EscapeValueForSqlQuotes(dt.DictNameColumn.ColumnName),
          Utils.ListToStringForSql(users));
      } else {
        return null;
      }

      return dt;
    }//end GetDataTableSel

    private DataTable GetDataTableAssignedByGroup() {
      // Group-derived dictionaries come straight from the database and ignore the staged list.
      dsViewDict.ViewDictsAvailViaGroupDataTable dt = CManagerDicts.GetViewDictsAvailViaGroup(this.Parameters.userName);
      return dt;
    }//end GetDataTableAssignedByGroup

    protected void ButtonAdd_Click(object sender, EventArgs e) {
      try {
        // get selection from gridview
        List<string> newDicts = this.GridViewDictAvail.GetSelectedValuesFromCurrentPage();
        List<string> existingDicts = this.volatileUserDictNames;
        // add to inner session the new dictionaries
        foreach (string newDict in newDicts) {
          // Names already staged are skipped, so adding twice creates no duplicate.
          if (existingDicts.IndexOf(newDict) < 0) {
            existingDicts.Add(newDict);
          }
        }//end foreach

        // The other grid's selection is cleared because its rows change with the rebind.
        this.GridViewDictSel.ClearSelection();
        this.MyDataBind();
        CheckDependencyRemove();
      } catch (Exception exc) {
        WebUtils.Alert(MyError.Print(exc), "error", (Control)this.ButtonAdd);
      }
    }//end ButtonAdd_Click

    protected void ButtonRemove_Click(object sender, EventArgs e) {
      try {
        // get selection from gridview
        List<string> dictsToRemove = this.GridViewDictSel.GetSelectedValuesFromCurrentPage();
        List<string> existingDicts = this.volatileUserDictNames;
        // remove from the inner session the new dictionaries
        foreach (string dictToRemove in dictsToRemove) {
          // Names not in the list are ignored by List.Remove.
          existingDicts.Remove(dictToRemove);
        }//end foreach
        this.GridViewDictAvail.ClearSelection();
        this.MyDataBind();
        CheckDependencyRemove();
      } catch (Exception exc) {
        WebUtils.Alert(MyError.Print(exc), "error", (Control)this.ButtonRemove);
      }
    }//end ButtonRemove_Click


    /// <summary>
    ///  Search in database if there are objects dependent and should be removed from current security data
    /// </summary>
    /// <remarks>The method selects EPs dependent on the selected Dicts so the dependent EPs should be removed</remarks>
    private List<CSecurityDictDataItem> GetDependentEPsRemove(List<string> selDictNames, string userName) {
      // The user name is escaped for single quotes before it is placed in the SQL text; null
      // becomes empty.
      string safeUserName = Common.EscapeValueForSqlQuotes(userName ?? string.Empty);
      string sqlQuery = @"SELECT DISTINCT EP.EPName, Dictionary.DictName FROM EP INNER JOIN Report ON EP.IDReport = Report.IDReport INNER JOIN Dictionary ON Report.DictName = Dictionary.DictName LEFT OUTER JOIN UserEP ON Report.IDReport = UserEP.EPIDReport LEFT OUTER JOIN OwnershipEP ON Report.IDReport = OwnershipEP.EPIDReport WHERE ";
      //1. Owner or user has rights to the EP via selected dict
      if (selDictNames != null && selDictNames.Count > 0) {
        // With no names staged this clause is left out, so EPs of every dictionary count as
        // dependent.
        sqlQuery += string.Format(@"(Dictionary.DictName NOT IN {0}) AND ", Utils.ListToStringForSql(selDictNames));
      }
      // First query: EPs the user owns or has rights to whose report dictionary is outside the
      // staged list.
      sqlQuery += string.Format(@"((OwnershipEP.UserName = '{0}') OR (UserEP.UserName = '{0}'))", safeUserName);
      List<CSecurityDictDataItem> items = new List<CSecurityDictDataItem>();
      using (TransactionReference tr = new TransactionReference()) {
        using (UserEPTableAdapter adapter = AdapterManager.Create<UserEPTableAdapter>()) {
          DataTable dt = tr.ExecuteQuery(sqlQuery, adapter);
          // Groups the rows by dictionary; e.g. rows (EP1, D1), (EP2, D1), (EP3, D2) give D1 with
          // EP1 and EP2, and D2 with EP3.
          DataTable DistinctDicts = DataTableHelper.SelectDistinct(dt, "DictName");
          foreach (DataRow dr in DistinctDicts.Rows) {
            string DictName = dr[0].ToString();
            DataRow[] rows = dt.Select(string.Format("DictName='{0}'", Common.EscapeValueForSqlQuotes(DictName)));
            List<string> DPNames = new List<string>(rows.Length);
            foreach (DataRow row in rows) {
              DPNames.Add(row["EPName"].ToString());
            }
            items.Add(new CSecurityDictDataItem(userName, DictName, DPNames));
          }

          // 2. Owner has rights to selected dicts
          sqlQuery = string.Format(@"SELECT DictName FROM OwnershipDict WHERE (UserName = '{0}')", safeUserName);
          if (selDictNames != null && selDictNames.Count > 0) {
            sqlQuery += string.Format(@" AND (DictName NOT IN {0})", Utils.ListToStringForSql(selDictNames));
          }
          DataTable dt2 = tr.ExecuteQuery(sqlQuery, adapter);
          foreach (DataRow dr in dt2.Rows) {
            string DictName = dr[0].ToString();
            items.Add(new CSecurityDictDataItem(userName, DictName));
          }
        }
      }
      // null, not an empty list, signals that nothing depends on the removed dictionaries.
      if (items.Count == 0) {
        return null;
      }
      return items;
    }//end GetDependentEPsRemove


    /// <summary>
    /// Runs after each add or remove so the warning always matches the staged list.
    /// </summary>
    private void CheckDependencyRemove() {
      // get the selected dicts for current user
      List<string> selDictNames = this.volatileUserDictNames;

      // search for dependent dps and dicts. If any are found print warning
      List<CSecurityDictDataItem> metas = GetDependentEPsRemove(selDictNames, this.Parameters.userName);
      if (metas != null && metas.Count > 0) {
        Show(metas);
      } else {
        Hide();
      }
    }//end CheckDependencyRemove

    public void Show(List<CSecurityDictDataItem> data) {
      this.RepeaterSecurity.DataSource = data;
      this.RepeaterSecurity.DataBind();
      // The dependency panel is refreshed explicitly so the warning shows during the partial
      // postback.
      this.UpdatePanelDep.Update();
      // Saving is blocked while dependent objects exist.
      ButtonOK.Enabled = false;
    }//end Show

    public void Hide() {
      // Only acts when a warning is showing; otherwise the repeater and OK button are left as they
      // are.
      if (this.RepeaterSecurity.Items.Count > 0) {
        this.RepeaterSecurity.DataSource = null;
        this.RepeaterSecurity.DataBind();
        this.UpdatePanelDep.Update();
        ButtonOK.Enabled = true;
      }
    }//end Hide

    /// <summary>
    /// Save dictionaries in database
    /// </summary>
    protected void ButtonOK_Click(object sender, EventArgs e) {
      try {
        List<string> selDictNames = this.volatileUserDictNames;
        // Writes the staged list as the user's new dictionary assignment before leaving.
        CManagerDicts.AssignDictionariesToUser(selDictNames, this.Parameters.userName);
        GoBack();
      } catch (Exception exc) {
        WebUtils.Alert(MyError.Print(exc), "error", (Control)this.ButtonOK);
      }
    }//end ButtonOK_Click

    protected void ButtonCancel_Click(object sender, EventArgs e) {
      try {
        GoBack();
      } catch (Exception exc) {
        WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
      }
    }

    /// <summary>
    /// Clear inner variables
    /// </summary>
    private void Clear() {
      // Removing the session entry makes the next visit reload from the database.
      this.volatileUserDictNames = null;
    }//end Clear

    /// <summary>
    /// Clears the staged list first so abandoned edits do not survive, then returns to the
    /// dictionary security step for the same parameters.
    /// </summary>
    private void GoBack() {
      this.Clear();
      HistoryManager.OnCancelButtonClick();
      Response.Redirect(SecurityStep2Dict.GetRedirectAddress(Parameters), true);
    }//end GoBack
    #endregion manager dictionaries for user

    #region Page overwrite

    public string GetMenuTitle() {
      // Starts empty so a missing resource yields an empty string, not null.
      string menuTitle = string.Empty;
      object objmenuTitle = GetLocalResourceObject("MenuTitle");
      if (objmenuTitle != null) {
        menuTitle = objmenuTitle.ToString();
      }
      return menuTitle;
    }//end GetMenuTitle

    /// <summary>
    /// Get the page title from the local resources
    /// </summary>
    public object GetPageTitle() {
      object oTitle = GetLocalResourceObject("PageTitle");
      return oTitle;
    }//end GetPageTitle

    #endregion Page overwrite

  }
}//end namespace
