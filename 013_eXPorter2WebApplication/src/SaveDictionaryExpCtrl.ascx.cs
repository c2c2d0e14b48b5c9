/*
 * Final step of a dictionary wizard: the user names the dictionary and saves it as new, as a clone
 * or as an update, chosen by the page's command parameter. Tables and views picked in earlier
 * steps come from SelectTablesCtrl.dtTablesViews and their columns from
 * SelectColumnsCtrl.dictColumnsContainer; both are handed to DictionaryOperations with the current
 * user's credentials. A failed update is kept in session, its dependencies are listed, and Save is
 * swapped for Repair until a repair succeeds. On success the input row gives way to a finished
 * message and a Finish button, while Back and Cancel clear wizard state before redirecting.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataSets;
using eXPorter2Logic.exportImport;
namespace eXPorter2WebApplication
{
    public class SaveDictionaryCtrl : eControl
    {
        #region Controls
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblCreateDict;

        protected global::System.Web.UI.WebControls.Panel pnlCreateDict;

        protected global::System.Web.UI.WebControls.Label lblHeading;

        protected global::System.Web.UI.WebControls.Label lblDictonaryName;

        protected global::eXPorter2Controls.eTextBox TextBoxName;

        protected global::eXPorter2WebApplication.controls.DictDependencyList DictDependencyList1;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow TRButtons;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td1;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td2;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Button ButtonBack;

        protected global::System.Web.UI.WebControls.Button ButtonSave;

        protected global::System.Web.UI.WebControls.Button ButtonRepair;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td3;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow TRLabelFinished;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td4;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td5;

        protected global::System.Web.UI.WebControls.Label LabelFinished;

        protected global::System.Web.UI.WebControls.Label LabelFinishedUpdate;

        protected global::System.Web.UI.WebControls.Label LabelFinishedUpdateDemoDict;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td6;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow TRButtonFinished;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td7;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td8;

        protected global::System.Web.UI.WebControls.Button ButtonFinish;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td9;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;

        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        #endregion

        #region Page events
        /// <summary>
        /// Runs its setup only on the first request, so a postback never prefills the name again or
        /// drops a stored update result.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
			if (!this.IsPostBack)
			{
				// Both values come from earlier wizard steps; if either is missing there is
				// nothing to save, so the user is sent to the dictionary list.
				if (this.Parameters == null || SelectTablesCtrl.dtTablesViews == null)
				{
					HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
				}
				// Parameters is tested again here, so a missing value cannot be dereferenced on
				// this line.
				if (this.Parameters != null && this.Parameters.cmd == ECmd.Update)
				{
					this.TextBoxName.Text = this.Parameters.dictName;
				}
				// Dropping any LastDictUpdateResult on a fresh visit keeps Repair from acting on a
				// failed update left in session by an earlier attempt.
				Clear();
				this.Page.SetFocus(this.TextBoxName);
			}
        }
		#endregion

		#region Params
		/// <summary>
		/// Read from the hosting SaveDictionary page on each access, so this control works only on
		/// that page; on any other page the cast throws.
		/// </summary>
		private SaveDictionaryParams Parameters
		{
			get
			{
				return ((SaveDictionary)this.Page).Parameters;
			}
		}
		#endregion

		/// <summary>
		/// The name checks are skipped on an update that keeps the dictionary's own name, because
		/// that name is always taken; a changed name is checked as a new one.
		/// </summary>
		protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
		{
			// Starts valid. Each failing check below sets it to false and raises its own alert, so
			// a reserved word that is also taken raises both alerts.
			args.IsValid = true;

			// Example: when updating 'Sales', submitting ' sales ' is trimmed and compared without
			// case, so it counts as the dictionary's own name and both checks are skipped.
			if (this.Parameters != null && this.Parameters.cmd == ECmd.Update && string.Equals(this.TextBoxName.Text.Trim(), this.Parameters.dictName, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}

			string name = this.TextBoxName.Text.Trim();
			// The name is lowercased before it is looked up in DictImportManager.keywords; on a
			// match the localized KeywordNameMsg is formatted with the typed name and shown.
			if (Array.IndexOf(DictImportManager.keywords, name.ToLower() ) >= 0 )
			{
				args.IsValid = false;
				string msg=string.Empty;{object o=base.GetLocalResourceObject("KeywordNameMsg");if(o!=null){msg=o.ToString();}};msg=string.Format(msg,name); WebUtils.Alert(msg, "keyword", this.ButtonFinish);
			}

			// comprobando que no exista
			if (CManagerDicts.GetViewDictionary(name) != null)
			{
				// Any existing dictionary with this name fails validation, including on an update
				// where the name was changed to another dictionary's name.
				args.IsValid = false;
				string info = string.Empty;{object o=base.GetLocalResourceObject("ChooseDiferentNameMsg");if(o!=null){info=o.ToString();}}; WebUtils.Alert(info, "taken", this.ButtonFinish);
			}
		}
        #region ButtonBack
        /// <summary>
        /// Only the stored update result is cleared before going back, so the table and column
        /// selections stay available for the earlier steps.
        /// </summary>
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.Clear();
				this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

		#endregion

		#region ButtonSave
		/// <summary>
		/// Update edits the dictionary named in the parameters, Clone creates a new one and passes
		/// that dictionary's name as the base for criteria, relations and CFs, and any other
		/// command creates one with no base name.
		/// </summary>
		protected void ButtonSave_Click(object sender, EventArgs e)
		{
			try
			{
				// Page.IsValid includes CustomValidator1, so a reserved or taken name stops the
				// save here and nothing is written.
				if (this.Page.IsValid && this.Parameters != null)
				{
					try
					{
						switch (this.Parameters.cmd)
						{
							case ECmd.Update:
								this.UpdateDict();
								break;
							case ECmd.Clone:
								this.CreateDict(this.Parameters.dictName);
								break;
							default:
								this.CreateDict(null);
								break;
						}
					}
					catch (Exception ex)
					{
						// Errors thrown while saving get a save-specific localized alert with the
						// exception message formatted in; the outer catch shows a generic alert
						// for anything else.
						string msg=string.Empty;{object o=base.GetLocalResourceObject("SavingDictionaryError");if(o!=null){msg=o.ToString();}};msg=string.Format(msg,ex.Message); WebUtils.Alert(msg, "errorSaving", this.ButtonSave);
					}
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}
		#region LastDictUpdateResult
		/// <summary>
		/// Stored in session under SKeys.Dict_LastDictUpdateResult, so a failed update from one
		/// postback is still there when Repair is clicked on a later one. Reading gives null when
		/// nothing is stored or when the stored value is of another type.
		/// </summary>
		private DictUpdateResult LastDictUpdateResult
		{
			get
			{
				return Session[SKeys.Dict_LastDictUpdateResult] as DictUpdateResult;
			}
			set
			{
				Session[SKeys.Dict_LastDictUpdateResult] = value;
			}
		}
		#endregion

		#region GetColumns
		/// <summary>
		/// Loads the column table for one table or view of the dictionary being updated, using the
		/// dictionary and DSN names from the parameters.
		/// </summary>
		private dsViewDict.SysColumnsDataTable GetColumns(string tableSchema, string tableName)
		{
			return SelectColumnsCtrl.GetDataTable_update(this.Parameters.dictName, this.Parameters.dsnName, tableSchema, tableName);
		}
		#endregion

		#region SaveColumns
		private void SaveColumns(dsViewDict.SysColumnsDataTable dtColumns, string tableSchema, string tableName)
		{
			SelectColumnsCtrl.dictColumnsContainer.Set(tableName, tableSchema, dtColumns);
		}
		#endregion

		#region ButtonRepair_Click
		/// <summary>
		/// Asks the stored failed update to repair itself against the current table selection and
		/// column container. A non-null repair result is printed in an alert and leaves Repair
		/// showing. When the repair succeeds, or nothing was stored, the dependency list and Repair
		/// are hidden and Save comes back so the user can try again.
		/// </summary>
		protected void ButtonRepair_Click(object sender, EventArgs e)
		{
			try
			{
				dsViewDict.SysTablesViewsDataTable dtTablesViews = SelectTablesCtrl.dtTablesViews;
				string owner, name;
				foreach (dsViewDict.SysTablesViewsRow drTable in dtTablesViews)
				{
					owner = drTable.owner;
					name = drTable.name;

					this.GetColumns(owner, name);
				}
				
				DictUpdateResult lastResult = this.LastDictUpdateResult;

				IRepairResult repairResult;
				
				if (lastResult != null)
				{
					// Repair works on the same shared selection objects that the save used, so
					// changes made on earlier steps since the failure are taken into account.
					repairResult = lastResult.Repair(dtTablesViews, SelectColumnsCtrl.dictColumnsContainer);

					if (repairResult != null)
					{
						string message = repairResult.Print();
						WebUtils.Alert(message, "repairFailed", this.ButtonRepair);
						return;
					}
				}
				this.DictDependencyList1.Visible = false;
				this.ButtonRepair.Visible = false;
				this.ButtonSave.Visible = true;
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}
		#endregion

		#region CreateDict
		/// <summary>
		/// baseDictName selects which dictionary's criteria, relations and CFs are fetched for the
		/// new dictionary; the new name itself comes from the text box.
		/// </summary>
		private void CreateDict(string baseDictName)
		{
			string dictName = this.TextBoxName.Text.Trim();

			// necesita tener columnas guardadas para todas las tablas/vistas
			dsViewDict.SysTablesViewsRow[] aCheckedDr = (dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(string.Format("{0}=1", SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName));
			// Checked rows the user never opened in the column step get the column table that
			// SelectColumnsCtrl.GetDataTable builds for the current command, keyed by ARTname;
			// rows already in the container keep the user's choices.
			foreach(dsViewDict.SysTablesViewsRow drT in aCheckedDr)
			{
				if (! SelectColumnsCtrl.dictColumnsContainer.ContainsKey(drT.ARTname))
				{
					SelectColumnsCtrl.dictColumnsContainer.Set(drT.ARTname, SelectColumnsCtrl.GetDataTable(this.Parameters.cmd, this.Parameters.dictName, this.Parameters.dsnName, drT.owner, drT.name));
				}
			}

			// The criteria and CF lists for the base name go through their
			// Remove...ForDeletedTables helpers before the same lists are fetched again for
			// CreateDictionary.
			DictionaryCriteriaCtrl.RemoveCriteriasForDeletedTables(DictionaryCriteriaCtrl.GetCriterias(baseDictName));
			DictionaryCFCtrl.RemoveCFsForDeletedTables(DictionaryCFCtrl.GetCFs(baseDictName));
			// The current password is encrypted with CryptUtil before it is passed, and the
			// current user's name appears twice in the argument list.
			MyError err = DictionaryOperations.CreateDictionary(dictName, Current.user.UserName, this.Parameters.dsnName, Current.credentials.username, CryptUtil.Encrypt(Current.credentials.password), this.Parameters.driverName, SelectTablesCtrl.dtTablesViews, SelectColumnsCtrl.dictColumnsContainer, DictionaryCriteriaCtrl.GetCriterias(baseDictName), DictTableRelationCtrl.GetRelations(baseDictName), DictionaryCFCtrl.GetCFs(baseDictName), Current.user.UserName);

			// A non-null MyError means creation failed: its text is formatted into the localized
			// message and the form is left as it was for another try.
			if (err != null)
			{
				string message = string.Empty;{object o=base.GetLocalResourceObject("CreatingDictionaryError");if(o!=null){message=o.ToString();}};message=string.Format(message,err);WebUtils.Alert(message, "taken", this.ButtonFinish);
				return;
			}
			try
			{
				// On success all wizard state is cleared, the button row is hidden, the name box
				// is locked and the create message and Finish button are shown.
				this.ClearAll();
				this.TRButtons.Visible = false;
				this.TextBoxName.Enabled = false;
				this.TRLabelFinished.Visible = true;
				this.LabelFinished.Visible = true;
				this.LabelFinishedUpdate.Visible = false;
				this.LabelFinishedUpdateDemoDict.Visible = false;
				this.TRButtonFinished.Visible = true;
			}
			catch
			{
			}
		}
		#endregion

		#region UpdateDict
		/// <summary>
		/// Unlike CreateDict, a failure here produces no alert: it returns a DictUpdateResult whose
		/// messages are listed so the user can repair them.
		/// </summary>
		private void UpdateDict()
		{
			// The parameter name identifies the stored dictionary while the text box may hold a
			// different name; UpdateDictionary receives both.
			string baseDictName = this.Parameters.dictName;
			string dictName = this.TextBoxName.Text.Trim();

			// necesita tener columnas guardadas para todas las tablas/vistas
			dsViewDict.SysTablesViewsRow[] aCheckedDr = (dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(string.Format("{0}=1", SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName));
			// Same column fill as in CreateDict, but the defaults are built from the stored
			// dictionary's name.
			foreach (dsViewDict.SysTablesViewsRow drT in aCheckedDr)
			{
				if (!SelectColumnsCtrl.dictColumnsContainer.ContainsKey(drT.ARTname))
				{
					SelectColumnsCtrl.dictColumnsContainer.Set(drT.ARTname, SelectColumnsCtrl.GetDataTable(this.Parameters.cmd, baseDictName, this.Parameters.dsnName, drT.owner, drT.name));
				}
			}
			DictUpdateResult err = DictionaryOperations.UpdateDictionary(baseDictName, dictName, Current.user.UserName, this.Parameters.dsnName, Current.credentials.username, CryptUtil.Encrypt(Current.credentials.password), this.Parameters.driverName, SelectTablesCtrl.dtTablesViews, SelectColumnsCtrl.dictColumnsContainer, DictionaryCriteriaCtrl.GetCriterias(baseDictName), DictTableRelationCtrl.GetRelations(null), DictionaryCFCtrl.GetCFs(baseDictName));

			// The failed result is kept for ButtonRepair_Click, the dependency list gets the
			// localized UsedColumnsMsg title if one exists and is bound to the messages, and Save
			// is swapped for Repair.
			if (!err.success)
			{
				this.LastDictUpdateResult = err;
				object o = base.GetLocalResourceObject("UsedColumnsMsg");
				if (o != null)
				{
					this.DictDependencyList1.Title = o.ToString();
				}
				this.DictDependencyList1.Visible = true;
				this.DictDependencyList1.MyDataBind(err.Messages);
				this.ButtonRepair.Visible = true;
				this.ButtonSave.Visible = false;
				return;
			}
			try
			{
				this.ClearAll();
				// Besides wizard state, this path also calls EPDesignerCtrl.ClearAll, which the
				// create path does not.
				EPDesignerCtrl.ClearAll();
				this.TRButtons.Visible = false;
				this.TextBoxName.Enabled = false;
				this.TRLabelFinished.Visible = true;
				this.LabelFinished.Visible = false;
				// Exactly one of the two update messages is shown, chosen by demoDictDSNChanged.
				this.LabelFinishedUpdate.Visible = !err.demoDictDSNChanged;
				this.LabelFinishedUpdateDemoDict.Visible = err.demoDictDSNChanged;
				this.TRButtonFinished.Visible = true;
					 
				// When demoDictDSNChanged is set, the locked name box is reset to the stored
				// dictionary's name instead of the typed one.
				if (err.demoDictDSNChanged)
				{
					this.TextBoxName.Text = baseDictName;
				}
			}
			catch
			{
			}
		}
		#endregion
    #endregion

		#region ButtonCancel_Click
		/// <summary>
		/// Unlike Back, Cancel calls ClearAll, which also runs SelectTablesCtrl.CleanUp before
		/// leaving for the dictionary list.
		/// </summary>
		protected void ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.ClearAll();
				HistoryManager.OnCancelButtonClick();
				this.Response.Redirect(DictionaryTable.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		#endregion

		#region Clear
		private void Clear()
		{
			this.LastDictUpdateResult = null;
		}
		#endregion

		#region ClearAll
		/// <summary>
		/// Resets the shared table selection through SelectTablesCtrl.CleanUp, then the stored
		/// update result; used on cancel and after a successful save.
		/// </summary>
		private void ClearAll()
		{
			SelectTablesCtrl.CleanUp();
			this.Clear();
		}
		#endregion

		#region GoBack
		/// <summary>
		/// Returns to the step before this one, chosen by how many tables or views are checked.
		/// </summary>
		private void GoBack()
		{
			HistoryManager.OnCancelButtonClick();

			dsViewDict.SysTablesViewsRow[] aCheckedDr;

			aCheckedDr = (dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(string.Format("{0}=1", SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName));

			// Example: one checked table goes back to SelectTables, while three go to
			// DictTableRelation. With null parameters no redirect happens.
			if (aCheckedDr.Length < 2)
			{
				if (this.Parameters != null)
				{
					this.Response.Redirect(SelectTables.GetRedirectAddress(this.Parameters as SelectTablesParams));
				}
			}
			else
			{
				if (this.Parameters != null)
				{
					this.Response.Redirect(DictTableRelation.GetRedirectAddress(this.Parameters as SelectTablesParams));
				}
			}
		}
		#endregion

		#region ButtonFinish_Click
		/// <summary>
		/// Only redirects to the dictionary list; the state was already cleared when the save
		/// succeeded.
		/// </summary>
		protected void ButtonFinish_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(DictionaryTable.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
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
			{
				if (obj != null)
				{
					ret = obj.ToString();
				}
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
