/*
 * Runs the second step of an LP or dashboard import wizard. Each LP to import is shown as a grid
 * row, where the user chooses to create it under a new name, replace an existing LP, or, for
 * dashboard imports, use an existing one. On first load it makes sure LP import settings sit in
 * session under Parameters.index, binds a table built from the import items, and fills each row's
 * dropdowns, default action and client script registrations. On import it reads each row back into
 * the LPImportItem at the same position, validates the chosen names, checks conflicts, marks the
 * EPs, dictionaries and user processes the import depends on, and moves the page forward.
 * Replaceable-LP lists are cached per user in HttpContext.Items, so they are queried once per
 * request.
 */
namespace eXPorter2WebApplication
{
	using System;
	using System.IO;
	using System.Text;
	using System.Data;
	using System.Text.RegularExpressions;
	using System.Collections.Generic;

	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls.WebParts;

	using System.Security;
	using System.Security.Principal;
	using System.Security.Permissions;

	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Web.UI.WebControls;
	using AjaxControlToolkit;
	using eXPorter2Common;
	using eXPorter2Logic;
	using eXPorter2Logic.exportImport;
	using eXPorter2Controls;
	using Flan.Controls;
	//UpdateProgressOverlayExtender
	using eXPorter2DataSets;
	using eXPorter2DataSources;
	using eXPorter2DataAccess;
	using System.Web.UI.WebControls;
	using eXPorter2DataSets.dsDependencyTableAdapters;

	/// <summary>
	/// User control that casts its Page to ImportLPStep2 for Parameters, GoBack and GoNext, so it
	/// works only on that page.
	/// </summary>
	public class ImportLPStep2Ctrl : eControl
	{
		protected Label LabelTitle;
		/// <summary>
		/// This row and TrWarning2 are made visible by MyDataBind only when the shared
		/// ImportSettings carries a warning message.
		/// </summary>
		protected HtmlTableRow TrWarning1;
		protected Label LabelWarning;
		protected HtmlTableRow TrWarning2;
		protected Label LabelSelect;
		protected Label LabelChoose;
		protected HtmlGenericControl div_Ajax;
		/// <summary>
		/// Grid rows are matched to import items by position, and the import click reads its
		/// SelectedValues as the names of the checked LPs.
		/// </summary>
		protected CheckBoxGridView GridViewLPs;
		protected Label LabelErrorLoading;
		protected UpdatePanel UpdatePanel1;
		protected Button ButtonBack;
		protected Button ButtonImport;
		protected UpdateProgress UpdateProgress1;
		protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

		protected void Page_Load(object sender,EventArgs e)
		{
			//protect against refreshes
			if (Parameters == null) {
				// A null Parameters means the wizard state for this page is gone, so the user is
				// sent back to the main panel address.
				WebLogic.HistoryManager.Redirect(MainPanel.GetRedirectAddress(),true);
			}
			//end
			if (!IsPostBack) {
				// Loading runs only on the first request; postbacks rely on the grid's view state
				// and on the session objects already loaded.
				string errorMsg = LoadImportSettingsIfNotLoaded();
				if (errorMsg != null) {
					//error
					LabelErrorLoading.Visible = true;
					LabelErrorLoading.Text = errorMsg;
					// On a load error the grid and the import button are hidden, leaving only the
					// back button.
					GridViewLPs.Visible = false;
					ButtonImport.Visible = false;
					return;
				}
				// This must come after the settings load, because MyDataBind dereferences the
				// session LP settings without checking for null.
				MyDataBind();

				SetTitle();
			}
		}

		ImportParams Parameters {
			// Parameters.index is the key used for every SessionSettingsManager lookup in this
			// control.
			get { return ((ImportLPStep2)this.Page).Parameters; }
		}

		//Spanish: cambiar título en función de importing LP o importing Dash
		void SetTitle()
		{
			string titleResourceKey = string.Empty;
			object o = null;
			//Aquí es donde hay que cambiar el título en el caso de import dashboards
			if (Parameters.importType == EImportType.LP) {
				titleResourceKey = "ImportLPsTitle";
			} else if (Parameters.importType == EImportType.Dashboard) {
				titleResourceKey = "ImportDashboardsTitle";
			}
			o = GetLocalResourceObject(titleResourceKey);
			if (o != null) {
				string title = o.ToString();
				// The resource text goes through FillStepInfo with the page's base type before it
				// is shown; a missing resource leaves the label as it was.
				title = Parameters.FillStepInfo(title,this.Page.GetType().BaseType);
				LabelTitle.Text = title;
			}
		}

		/// <summary>
		/// Returns null on success and an error message otherwise. For an LP import it builds
		/// LPImportSettings from the general ImportSettings and stores them under the same index,
		/// so sessionLPImportSettings finds them later. For a dashboard import the LP settings must
		/// already exist inside the dashboard settings. If the resource is missing, the empty
		/// string is returned, which is still non-null and so still counts as an error in
		/// Page_Load.
		/// </summary>
		string LoadImportSettingsIfNotLoaded()
		{
			LPImportSettings lpSettings = sessionLPImportSettings;
			if (ReferenceEquals(lpSettings,null)) {
				if (Parameters.importType == EImportType.LP) {
					try {
						ImportSettings im = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
						lpSettings = LPImportManager.LoadImportSettings(im);
						SessionSettingsManager<LPImportSettings>.SetToSession(Parameters.index,lpSettings);
					} catch (Exception ex) {
						// Any failure, including missing ImportSettings in session, is reduced to
						// its message and shown in LabelErrorLoading.
						return ex.Message;
					}
				} else {//Dashboard!
					string errorMsg = string.Empty;
					object o = GetLocalResourceObject("NoLpImportSettingMessage");
					if (o != null) {
						errorMsg = o.ToString();
					}
					return errorMsg;
				}
			}
			return null;
		}
		/// <summary>
		/// Yields null for LP imports or when nothing is stored. GetReplaceableLPs treats null as
		/// "no dashboard constraints".
		/// </summary>
		DashImportSettings sessionDashImportSettings {
			get {
				if (Parameters.importType == EImportType.Dashboard) {
					DashImportSettings sessionDashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
					if (sessionDashImportSettings != null) return sessionDashImportSettings;
				}
				return null;
			}
		}
		/// <summary>
		/// For dashboard imports the LP settings are nested inside the dashboard settings, so both
		/// import types reach their LP items through this one property.
		/// </summary>
		LPImportSettings sessionLPImportSettings {
			get {
				if (Parameters.importType == EImportType.LP) {
					return SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
				} else if (Parameters.importType == EImportType.Dashboard) {//desde import de dashes qizá quieras no mostrar nada de esto
					DashImportSettings sessionDashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
					if (sessionDashImportSettings != null) {
						return sessionDashImportSettings.lpImportSettings;
					}
				}
				return null;
			}
		}
		/// <summary>
		/// An LP import lists every item so the user can tick which ones to import, while a
		/// dashboard import lists only the items already selected. Grid row indexes are positions
		/// in this list, so RowDataBound and ButtonImport_Click depend on it returning the same
		/// order each time.
		/// </summary>
		List<LPImportItem> GetLPImportItems()
		{
			LPImportSettings settings = sessionLPImportSettings;

			if(Parameters.importType == EImportType.LP) {
				return settings.lpImportsItems;
			} else {//Dashboard!
				return settings.GetSelectedItems();
			}

		}
		void MyDataBind()
		{
			LPImportSettings settings = this.sessionLPImportSettings;
			DataTable table = new DataTable(); //store the table satisfying the MyGrid structure
			table.Columns.Add("LPName");
			table.Columns.Add("LPType");
			table.Columns.Add("Owner");
			table.Columns.Add("SelectedForImport",typeof(bool)); //I don't know why the typeof is needed here, but it is necessary to check state later

			// One row per item, in GetLPImportItems order, so RowDataBound can find its item
			// through e.Row.RowIndex.
			foreach(LPImportItem item in GetLPImportItems()) {
				DataRow row = table.NewRow();
				row["LPName"] = item.xlpLPImport.lpName;
				row["LPType"] = item.xlpLPImport.lpTypeName;
				row["Owner"] = item.xlpLPImport.owner;
				row["SelectedForImport"] = item.selectedForImport;
				table.Rows.Add(row);
			}

			if (Parameters.importType != EImportType.LP) {
				// Dashboard imports hide the checkbox column because their items were already
				// chosen.
				this.GridViewLPs.ShowCheckboxColumn = false; //do not show check box column for import of dashes
			}

			this.GridViewLPs.DataSource = table;
			this.GridViewLPs.DataBind();

			MyDataBindAllLPs(); //I prefer to keep a separated method for modularity issues

			// The general ImportSettings is assumed to be in session; the two warning rows are
			// shown only when its warningMsg is non-null.
			ImportSettings im = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
			if (im.warningMsg != null) {
				this.LabelWarning.Text = im.warningMsg;
				this.TrWarning1.Visible = true;
				this.TrWarning2.Visible = true;
			}

			// Exactly one of the two instruction labels is visible, depending on the import type.
			this.LabelSelect.Visible = (this.Parameters.importType == EImportType.LP);
			this.LabelChoose.Visible = (this.Parameters.importType != EImportType.LP);
		}
		void MyDataBindAllLPs()
		{
			// Builds a script that resets exp_lpImportManager.allLPs and pushes every LP name in
			// the system, escaped for JavaScript. The fixed key registers one such block per
			// control.
			StringBuilder script = new StringBuilder("exp_lpImportManager.allLPs = new Array();\r\n");
			dsViewLP.ViewLPListDataTable dataTable = CManagerLP.GetWholeLPList();
			//nothing tells us that we want only LPs compatible with one of the selected lines
			//so we are going to present here all LPs - it will fail anyway when satisfying the rest
			//of the checks - but it is not our problem, the user must know what he is doing
			//this is due to the deferring of the lines selection to step 3!
			foreach (dsViewLP.ViewLPListRow rowLP in dataTable) {
				script.Append(string.Format("exp_lpImportManager.allLPs.push('{0}');\r\n",Common.EscapeValueForJavascript(rowLP.LPName)));
			}
			ScriptManager.RegisterStartupScript(this,typeof(string),"EXP_AllLPs",script.ToString(),true);
		}
		RadioButton GetRBCreate(GridViewRow row)
		{
			// These row accessors look a control up by its template ID. Each returns null when the
			// row has no control with that ID, and throws if the control has another type.
			return (RadioButton)row.FindControl("RBCreate");
		}
		Label GetLabelCreate(GridViewRow row)
		{
			return (Label)row.FindControl("LabelCreate");
		}
		RadioButton GetRBReplace(GridViewRow row)
		{
			return (RadioButton)row.FindControl("RBReplace");
		}
		RadioButton GetRBUseExisting(GridViewRow row)
		{
			return (RadioButton)row.FindControl("RBUseExisting");
		}
		TextBox GetTextBoxCreate(GridViewRow row)
		{
			return (TextBox)row.FindControl("TextBoxCreate");
		}
		eDropDownList GetDDLReplace(GridViewRow row)
		{
			return (eDropDownList)row.FindControl("ddlReplace");
		}
		eDropDownList GetDDLUseExisting(GridViewRow row)
		{
			return (eDropDownList)row.FindControl("ddlUseExisting");
		}
		HiddenField GetHFReplace(GridViewRow row)
		{
			return (HiddenField)row.FindControl("hfReplace");
		}
		HiddenField GetHFUseExisting(GridViewRow row)
		{
			return (HiddenField)row.FindControl("hfUseExisting");
		}
		ValidatorCalloutExtender GetVCECreate(GridViewRow row)
		{
			return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate");
		}
		ValidatorCalloutExtender GetVCECreate2(GridViewRow row)
		{
			return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate2");
		}
		ValidatorCalloutExtender GetVCEReplace(GridViewRow row)
		{
			return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLReplace");
		}
		ValidatorCalloutExtender GetVCEUseExisting(GridViewRow row)
		{
			return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLUseExisting");
		}
		Control GetTRUseExisting1(GridViewRow row)
		{
			return row.FindControl("TRUseExisting1");
		}
		Control GetTRUseExisting2(GridViewRow row)
		{
			return row.FindControl("TRUseExisting2");
		}
		/// <summary>
		/// Lists the LPs the user may replace. An LP qualifies when the user owns it (compared
		/// case-insensitively) or when it allows modification. Without dashboard settings it must
		/// also have no dependent dashboards. With dashboard settings, every dependent dashboard
		/// must be selected with action New under its own name. For example, if dashboards D1 and
		/// D2 depend on LP A and D2 is not selected, A is dropped. The sorted result is cached for
		/// the rest of the request.
		/// </summary>
		List<string> GetReplaceableLPs(string username,DashImportSettings dashImportSettings)
		{
			// The cache is keyed by user name only, so within one request the dashboard settings
			// passed on the first call decide the list for later calls.
			List<string> lpNames = GetReplaceableLPs_buffer(username);
			if (lpNames != null) {
				return lpNames;
			}
			lpNames = new List<string>();
			dsViewLP.ViewLPListDataTable table = CManagerLP.GetLPList(username);
			using (DEP_LP_DashTableAdapter adapter = AdapterManager.Create<DEP_LP_DashTableAdapter>()) {
				// isValid is set again for each LP that passes the ownership test.
				bool isValid = false;
				foreach (dsViewLP.ViewLPListRow rowLP in table) {
					if (rowLP.Owner.ToLower() == username.ToLower() || rowLP.AllowModify) {
						isValid = true;
						dsDependency.DEP_LP_DashDataTable subTable = adapter.GetDataByLPName(rowLP.LPName);
						//when importing dashboards, every dashboard of the LP must be imported anew under its own name
						if (dashImportSettings != null) {
							// An LP with no dependent dashboards passes this check, because the
							// loop never runs and isValid stays true.
							foreach (dsDependency.DEP_LP_DashRow rowDashToImport in subTable) {
								DashImportItem item = dashImportSettings.GetItem(rowDashToImport.DashboardName,false);
								if (item == null || !item.selectedForImport || !item.action.HasValue || item.action.Value != EDashboardImportAction.New
									|| (item.action.Value == EDashboardImportAction.New && item.newDashName.ToLower() != rowDashToImport.DashboardName.ToLower())) {
									isValid = false;
									break;
								}
							}
						} else {
							isValid = (subTable.Count == 0);
						}
						if (isValid) {
							lpNames.Add(rowLP.LPName);
						}
					}
				}
			}
			lpNames.Sort();
			SetReplaceableLPs_buffer(username,lpNames);
			return lpNames;

		}
		string GetContextKey()
		{
			// HttpContext.Items lives for a single request, so the buffer never carries over
			// between requests.
			return CKeys.ImportLPReplaceableLPsBuffer;
		}
		/// <summary>
		/// Creates the per-request dictionary on first use. SetReplaceableLPs_buffer relies on this
		/// and indexes it without checking, so a Get must come before each Set. Null means "not
		/// cached", while a cached empty list is returned as is and the data is not queried again.
		/// </summary>
		List<string> GetReplaceableLPs_buffer(string userName)
		{
			string contextKey = GetContextKey();
			string subKey = userName;
			Dictionary<string,List<string>> buffer;
			if (HttpContext.Current.Items.Contains(contextKey)) {
				buffer = (Dictionary<string,List<string>>)HttpContext.Current.Items[contextKey];
			} else {
				buffer = new Dictionary<string,List<string>>();
				HttpContext.Current.Items.Add(contextKey,buffer);
			}
			if (buffer.ContainsKey(subKey)) {
				return buffer[subKey];
			}
			return null;
		}
		/// <summary>
		/// Returns every LP visible to the user, sorted, with no ownership or dependency filter and
		/// no caching; these names feed the use-existing choice.
		/// </summary>
		List<string> GetCompatibleLPs(string userNameToAccessTheLPs)
		{
			dsViewLP.ViewLPListDataTable table = CManagerLP.GetLPList(userNameToAccessTheLPs);
			List<string> lpNames = new List<string>(table.Count);
			foreach (dsViewLP.ViewLPListRow rowLP in table) {
				lpNames.Add(rowLP.LPName);
			}
			lpNames.Sort();
			return lpNames;
		}
		void SetReplaceableLPs_buffer(string userName,List<string> lpNames)
		{
			string contextKey = GetContextKey();
			string subKey = userName;
			// If no Get ran earlier in the request, this cast yields null and the indexer below
			// throws.
			Dictionary<string,List<string>> buffer = (Dictionary<string,List<string>>)HttpContext.Current.Items[contextKey];
			buffer[subKey] = lpNames;
		}
		protected void GridViewLPs_RowDataBound(object sender,GridViewRowEventArgs e)
		{
			string script;
			// Header rows have RowIndex -1 and bind before the data rows. Their branch emits
			// Reset, so the client arrays are emptied before the rows push into them.
			if (e.Row.RowIndex >= 0) {
				DashImportSettings dashSettings = this.sessionDashImportSettings;
				LPImportSettings settings = this.sessionLPImportSettings;
				// The item is picked by position, which matches the table built in MyDataBind from
				// the same list.
				LPImportItem item = GetLPImportItems()[e.Row.RowIndex];

				RadioButton RBCreate = GetRBCreate(e.Row);
				TextBox TextBoxCreate = GetTextBoxCreate(e.Row);
				RadioButton RBReplace = GetRBReplace(e.Row);
				eDropDownList ddlReplace = GetDDLReplace(e.Row);
				RadioButton RBUseExisting = GetRBUseExisting(e.Row);
				eDropDownList ddlUseExisting = GetDDLUseExisting(e.Row);
				HiddenField hfReplace = GetHFReplace(e.Row);
				HiddenField hfUseExisting = GetHFUseExisting(e.Row);

				TextBoxCreate.Text = item.newLPName;

				bool existsAtLeastOneCompatibleLP = false;
				//before we could read all the LPs here
				//now originallly we will filter those that are compatible with operation, and we will not include
				//as a valid one the one with the same name as in the dashboard used!!!! (for that we need dashnames)
				UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(this.Parameters.index);
				// LPs are looked up for the local user that the item's owner maps to in
				// UserMapSettings.
				string usernameToAccessTheLPs = item.GetOwnerMappedToLocaluser(userMapSettings);
				List<string> replaceableLPNames = GetReplaceableLPs(usernameToAccessTheLPs,dashSettings);
				if (replaceableLPNames.Count > 0) {
					existsAtLeastOneCompatibleLP = true;
					ddlReplace.DataSource = replaceableLPNames;
					ddlReplace.DataBind();
					// The dropdown preselects the name chosen earlier, otherwise the LP's original
					// name. The hidden field is filled only when a value ended up selected, and
					// the import click reads the hidden field, not the dropdown.
					if (item.newLPName != null) {
						ddlReplace.SelectedValue = item.newLPName;
					} else {
						ddlReplace.SelectedValue = item.xlpLPImport.lpName;
					}
					if (ddlReplace.SelectedIndex >= 0) {
						hfReplace.Value = ddlReplace.SelectedValue;
					}
				}
				if (this.Parameters.importType != EImportType.LP) { //Dashboard here!
					// The use-existing list is built only for dashboard imports; in LP mode that
					// dropdown is never filled.
					List<string> compatibleLPNames = this.GetCompatibleLPs(usernameToAccessTheLPs);
					if (compatibleLPNames.Count > 0) {
						existsAtLeastOneCompatibleLP = true;
						ddlUseExisting.DataSource = compatibleLPNames;
						ddlUseExisting.DataBind();
						if (item.newLPName != null) {
							ddlUseExisting.SelectedValue = item.newLPName;
						} else {
							ddlUseExisting.SelectedValue = item.xlpLPImport.lpName;
						}
						if (ddlUseExisting.SelectedIndex >= 0) {
							hfUseExisting.Value = ddlUseExisting.SelectedValue;
						}
					}
				}
				//enabling or disabling
				if (!existsAtLeastOneCompatibleLP) {
					// With no compatible LP the choices are hidden and LabelCreate is shown. The
					// import click then sees RBCreate hidden and forces Create.
					RBCreate.Visible = false;
					RBReplace.Visible = false;
					if (this.Parameters.importType != EImportType.LP) { //Dashboard here!
						RBUseExisting.Visible = false; //what is strange about this is that it will never occur that no LP is present to use (when the import is dashboard)
					}
					ddlReplace.Visible = false;
					if (this.Parameters.importType != EImportType.LP) { //Dashboard here!
						ddlUseExisting.Visible = false;
					}
					this.GetLabelCreate(e.Row).Visible = true;
				}
				//initial action
				if (!item.action.HasValue) {
					ImportSettings im = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
					bool preferReplace = im.preferReplace;
					bool replaceIsCompatible = (ddlReplace.SelectedIndex >= 0);
						bool useExistingIsCompatible = (ddlUseExisting != null) && (ddlUseExisting.SelectedIndex >= 0);
					if (replaceIsCompatible && useExistingIsCompatible) {
						item.action = preferReplace ? ELPImportAction.Replace : ELPImportAction.UseExisting;
					} else {
							item.action = replaceIsCompatible ? ELPImportAction.Replace : useExistingIsCompatible ? ELPImportAction.UseExisting : ELPImportAction.Create;
					}
				}
				//initial checks
				RBCreate.Checked = (item.action.Value == ELPImportAction.Create);
				RBReplace.Checked = (item.action.Value == ELPImportAction.Replace);
				if (this.Parameters.importType != EImportType.LP) { //Dashboard
 					RBUseExisting.Checked = (item.action.Value == ELPImportAction.UseExisting);
				}
				//client side events and JavaScript initializations
				ValidatorCalloutExtender vceCreate = GetVCECreate(e.Row);
				ValidatorCalloutExtender vceCreate2 = GetVCECreate2(e.Row);
				ValidatorCalloutExtender vceReplace = GetVCEReplace(e.Row);
				ValidatorCalloutExtender vceUseExisting = GetVCEUseExisting(e.Row);

				// Each handler receives the row index, so the client script can address the same
				// position in its ID arrays.
				RBCreate.Attributes["onclick"] = string.Format("javascript: exp_lpImportManager.OnRBCreateClick({0})",e.Row.RowIndex);
				RBReplace.Attributes["onclick"] = string.Format("javascript: exp_lpImportManager.OnRBReplaceClick({0})",e.Row.RowIndex);
				if (this.Parameters.importType != EImportType.LP) { //Dashboard
					RBUseExisting.Attributes["onclick"] = string.Format("javascript: exp_lpImportManager.OnRBUseExistingClick({0})",e.Row.RowIndex);
				}
				ddlReplace.Attributes["onchange"] = string.Format("javascript: exp_lpImportManager.OnDDLReplaceChange({0})",e.Row.RowIndex);
				if (this.Parameters.importType != EImportType.LP) { //Dashboard
					ddlUseExisting.Attributes["onchange"] = string.Format("javascript: exp_lpImportManager.OnDDLUseExistingChange({0})",e.Row.RowIndex);
				}

				StringBuilder script2 = new StringBuilder();
				// Client IDs are pushed in row order after Reset, so array position equals row
				// index. In LP mode the use-existing radio, dropdown and validator arrays receive
				// no entries.
				script2.Append(string.Format("exp_lpImportManager.rbCreate_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(RBCreate.ClientID)));
				script2.Append(string.Format("exp_lpImportManager.textBoxCreate_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(TextBoxCreate.ClientID)));
				script2.Append(string.Format("exp_lpImportManager.rbReplace_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(RBReplace.ClientID)));
				script2.Append(string.Format("exp_lpImportManager.ddlReplace_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(ddlReplace.ClientID)));
				if (this.Parameters.importType != EImportType.LP) { //Dashboard
					script2.Append(string.Format("exp_lpImportManager.rbUseExisting_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(RBUseExisting.ClientID)));
					script2.Append(string.Format("exp_lpImportManager.ddlUseExisting_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(ddlUseExisting.ClientID)));
				}

				script2.Append(string.Format("exp_lpImportManager.vceCreate_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(vceCreate.ClientID)));
				script2.Append(string.Format("exp_lpImportManager.vceCreate2_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(vceCreate2.ClientID)));
				script2.Append(string.Format("exp_lpImportManager.vceReplace_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(vceReplace.ClientID)));
				if (this.Parameters.importType != EImportType.LP) { //Dashboard
					script2.Append(string.Format("exp_lpImportManager.vceUseExisting_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(vceUseExisting.ClientID)));
				}
				// Both hidden-field arrays get an entry for every row, whatever the import type.
				script2.Append(string.Format("exp_lpImportManager.hfReplace_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(hfReplace.ClientID)));
				script2.Append(string.Format("exp_lpImportManager.hfUseExisting_IdArray.push('{0}');\r\n",Common.EscapeValueForJavascript(hfUseExisting.ClientID)));

				script = script2.ToString();

				//erase those boxes if we are importing lps!
				if (this.Parameters.importType == EImportType.LP) {
					// LP imports have no use-existing option, so its table rows are hidden.
					this.GetTRUseExisting1(e.Row).Visible = false;
					this.GetTRUseExisting2(e.Row).Visible = false;
				}
			} else {
				script = string.Format("exp_lpImportManager.Reset();\r\n");
			}
			// A separate key per row index keeps each row's script block from replacing another's.
			string id = string.Format("EXP_Row{0}",e.Row.RowIndex);
			ScriptManager.RegisterStartupScript(this,typeof(string),id,script,true);
		}
		protected void ButtonBack_Click(object sender,EventArgs e)
		{
			try {
				((ImportLPStep2)this.Page).GoBack();
			} catch (Exception ex) {
				// Failures from GoBack are shown as an alert instead of propagating.
				WebUtils.Alert(MyError.Print(ex),"error",(Control)sender);
			}
		}
		protected void ButtonImport_Click(object sender,EventArgs e)
		{
			try {
				// Names of the checked rows; only LP imports use them, to set each item's
				// selection.
				List<string> chosenLPs = GridViewLPs.SelectedValues;

				if (Parameters.importType == EImportType.LP) {
					//enforce at lease one lpimportitem to be selected
					if (ReferenceEquals(chosenLPs,null) || chosenLPs.Count == 0) {
						string message = string.Empty;
						object o = GetGlobalResourceObject("WebResources","SelectLpMessage");
						if (o != null) {
							message = o.ToString();
						}

						WebUtils.Alert(message,"SelectSth",this.ButtonImport);
						return;
					}
				}

				// The pattern is anchored at both ends, so the whole trimmed name must match.
				Regex re = new Regex("^" + Resources.RegexStrings.ValidObjectName + "$");
				LPImportSettings settings = this.sessionLPImportSettings;
				List<LPImportItem> outLPsList = GetLPImportItems();
				for (int i = 0; i < outLPsList.Count; i++) {
					LPImportItem item = outLPsList[i];
					if (Parameters.importType == EImportType.LP) {
						// Selection is matched by LP name, so two items with the same name would
						// both follow the same checkbox.
						item.selectedForImport = chosenLPs.IndexOf(item.xlpLPImport.lpName) >= 0;
					}

					// In dashboard mode every row is processed; in LP mode only the ticked ones.
					if (Parameters.importType != EImportType.LP || item.selectedForImport) {
						GridViewRow row = GridViewLPs.Rows[i];
	
						RadioButton RBCreate = GetRBCreate(row);
						RadioButton RBReplace = GetRBReplace(row);
						RadioButton RBUseExisting = GetRBUseExisting(row);
						TextBox TextBoxCreate = GetTextBoxCreate(row);
						HiddenField hfReplace = GetHFReplace(row);
						HiddenField hfUseExisting = GetHFUseExisting(row);
	
						// When RBCreate is hidden (no compatible LP), the action is always Create.
						// Otherwise a checked replace radio gives Replace, a checked use-existing
						// radio gives UseExisting, and anything else gives Create.
						item.action = (RBCreate.Visible && RBReplace.Checked) ? ELPImportAction.Replace :
										((RBCreate.Visible && RBUseExisting.Checked) ? ELPImportAction.UseExisting : ELPImportAction.Create);
	
						if (item.action == ELPImportAction.Create) {
							string candidate_lpName = TextBoxCreate.Text.Trim(); //potential collision due to sql scripts
	
							// The first invalid name aborts with an alert. Items handled before it
							// have already been changed, since they are the session objects
							// themselves.
							if (!re.Match(candidate_lpName).Success) {
								string message = string.Empty;
								object o = GetLocalResourceObject("NotValidLpNameMessage");
								if (o != null) {
									message = o.ToString();
								}
								message = string.Format(message,candidate_lpName);
			
								WebUtils.Alert(message,"InvalidLPName",this.ButtonImport);
								return;
							}
							item.newLPName = candidate_lpName;
						} else if (item.action == ELPImportAction.Replace || item.action == ELPImportAction.UseExisting) {
							// The posted hidden-field value is checked again against the lists
							// built on the server, so only a name from those lists is accepted.
							string chosen_lpName = (item.action == ELPImportAction.Replace) ? hfReplace.Value : hfUseExisting.Value;
							if (!IsSelectableTargetLP(item,item.action.Value,chosen_lpName)) {
								string message = string.Empty;
								object o = GetLocalResourceObject("NotValidLpNameMessage");
								if (o != null) {
									message = o.ToString();
								}
								message = string.Format(message,chosen_lpName);

								WebUtils.Alert(message,"InvalidLPName",this.ButtonImport);
								return;
							}
							item.newLPName = chosen_lpName;
						}
					}
				}

				// Conflicts are checked across the whole item list, and any non-null message stops
				// the import.
				string error = ConflictManager.CheckConflicts_LPs(outLPsList);
				if (!ReferenceEquals(error,null)) {
					WebUtils.Alert(error,"Conflict",this.ButtonImport);
					return;
				}

				try {
					// Runs only after every item has an action, because it reads action.Value on
					// each selected item.
					this.SelectUserProcessesEPsAndDictionaries();
				} catch (Exception ex) {
					string message = string.Empty;
					object o = GetLocalResourceObject("EpDictionariesError");
					if (o != null) {
						message = o.ToString();
					}
					message = string.Format(message,ex.Message);
					WebUtils.Alert(message,"ErrorSelecting",this.ButtonImport);
					return;
				}
				((ImportLPStep2)this.Page).GoNext();
			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex),"error",(Control)sender);
			}
			return;
		}
		/// <summary>
		/// Null is never selectable. Replace targets are checked against the replaceable list,
		/// built with the current dashboard settings and cached per request. Use-existing targets
		/// are checked against every LP visible to the mapped user.
		/// </summary>
		bool IsSelectableTargetLP(LPImportItem item,ELPImportAction action,string lpName)
		{
			if (lpName == null) {
				return false;
			}
			UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(this.Parameters.index);
			string usernameToAccessTheLPs = item.GetOwnerMappedToLocaluser(userMapSettings);
			List<string> lpNames = (action == ELPImportAction.Replace)
				? GetReplaceableLPs(usernameToAccessTheLPs,this.sessionDashImportSettings)
				: GetCompatibleLPs(usernameToAccessTheLPs);
			return lpNames.Contains(lpName);
		}
		/// <summary>
		/// Rebuilds the EP, dictionary and user-process selections from scratch each time, so
		/// earlier selections are cleared. Only selected LPs whose action is not UseExisting add
		/// dependencies. For example, dependent EPs {D: [P1, P2]} select EPs P1 and P2 under
		/// dictionary D and mark D once.
		/// </summary>
		void SelectUserProcessesEPsAndDictionaries()
		{
			LPImportSettings lpImportSettings = this.sessionLPImportSettings;
			EPImportSettings epImportSettings = lpImportSettings.epImportSettings;
			if (!ReferenceEquals(epImportSettings,null)) {
				epImportSettings.DeselectAll();
				epImportSettings.dictImportSettings.DeselectAll(DictImportSettings.ESelectionMode.all);
				foreach (LPImportItem lpiItem in lpImportSettings.GetSelectedItems()) {
					if (lpiItem.action.Value != ELPImportAction.UseExisting) {
						//else we are filling all the values at a step that should remain for EP import
						//(there are no dependencies to look at besides dictionaries) - easy.
						Dictionary<string,List<string>> dictEpToProcess = lpiItem.GetDependentEPs();
						// The dictionary maps a dictionary name to the names of processes that
						// depend on it.
						if (dictEpToProcess.Count > 0) {
							IEnumerator<KeyValuePair<string,List<string>>> Eit_epsByDict = dictEpToProcess.GetEnumerator();
							while (Eit_epsByDict.MoveNext()) {
								string dictName = Eit_epsByDict.Current.Key;
								List<string> processesList = Eit_epsByDict.Current.Value;
								foreach (string processName in processesList) {
									//dependency not yet existing in epImportSettings! add it!
									EPImportItem epItem = epImportSettings.GetEPItem(processName,dictName,true);
									// An EP already selected was selected by an earlier LP in this
									// pass, which also flagged its dictionary, so that work is
									// skipped.
									if (epItem.selectionState != EPImportItem.ESel.selected) {
										epItem.selectionState = EPImportItem.ESel.selected;
										DictImportItem dictItem = epImportSettings.dictImportSettings.GetDictItem(dictName,true);
										dictItem.selectedForImport_first = true;
										//there is nothing more to do (If the processes selection changes later,
										//user has to select again the dictionary because this will put
										//them non_selected if they are not needed anymore!
									}
								}
							}
						}
					}
					//the processes need no selection here! they are implicitly required by the weld structure
					//in the case of copy or update
				}
			}
			UserProcessImportSettings processSettings = lpImportSettings.processImportSettings; 
			if (!ReferenceEquals(processSettings,null)) {
				// User processes are cleared first, then each process named by a process-type line
				// of a qualifying LP is created if missing and selected.
				processSettings.DeselectAll();
				foreach (LPImportItem lpiItem in lpImportSettings.GetSelectedItems()) {
					if (lpiItem.action.Value != ELPImportAction.UseExisting) {
						foreach (XLPLPLine_Import xlpLPLine in lpiItem.xlpLPImport.xlpLPLines) {
							XLPLPLineProcess_Import process = xlpLPLine.xlpLPLineDetails as XLPLPLineProcess_Import;
							if (!ReferenceEquals(process,null)) {
								if (process.processName != null) {
									UserProcessImportItem processItem = processSettings.GetItem(process.processName,true);
									processItem.selectedForImport = true;
								}
							}
						}
					}
				}
			}
		}
		protected override void OnPreRender(EventArgs e)
		{
			// Dashboard imports run the client's dashboard initialisation on every render,
			// including postbacks.
			if (Parameters.importType != EImportType.LP) { //Dashboard here!
				string script = string.Format("exp_lpImportManager.OnLoadForDashImport();\r\n");
				ScriptManager.RegisterStartupScript(this,typeof(string),"EXP_OnLoadForDashImport",script,true);
			}
			base.OnPreRender(e);
		}

		public object GetPageTitle()
		{
			// Returns the raw resource object, which may be null.
			return GetLocalResourceObject("PageTitle");
		}

	}
}
