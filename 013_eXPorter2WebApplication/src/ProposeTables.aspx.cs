/*
 * First step of the table suggestion. PrepareForRedirect builds a TableProposer from dictionary
 * tables and relations, report items, relations and report columns, stores it, and returns the
 * store index. The page loads that proposer by storeIdx, resets it and gives the grid its JSON
 * URL. Next reads the grid's checkbox state, marks the proposer's added tables, runs Propose and
 * moves on to the results page.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2DataSources;
using System.Collections.Generic;
using eXPorter2Logic.tables;


namespace eXPorter2WebApplication {
	public class ProposeTables : eXPorter2Page<ProposeTablesParams> {
		protected System.Web.UI.WebControls.Label LabelTitle;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ProposeTablesGrid ProposeTablesGrid1;
		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.Button ButtonNext;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.WebControls.Label lblDataUrl;

		protected void Page_Load(object sender, EventArgs e) {
			// Missing parameters send the user to the designer for the current user's default
			// dictionary.
			if (Parameters == null) HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
			SetTitle("Suggest tables");


			if (!IsPostBack) {
				MyDataBind();
				Page.SetFocus(ButtonNext);
			}
		}

		/// <summary>
		/// This overload attaches a freshly stored index to the add-tables parameters; the other
		/// overload prints parameters that already carry storeIdx.
		/// </summary>
		public static string GetRedirectAddress(AddTablesViewsParams addTablesViewsParams, int storeIdx) {
			return string.Format("~/designer/ProposeTables.aspx{0}&storeIdx={1}", addTablesViewsParams.Print(), storeIdx);
		}

		public static string GetRedirectAddress(ProposeTablesParams proposeTablesParams) {
			return string.Format("~/designer/ProposeTables.aspx{0}", proposeTablesParams.Print());
		}

		public static int PrepareForRedirect() {
			var tDictTables = CManagerDictTables.GetTables(DesignerParamsManager.dictName);
			var tDictRelations = CManagerReportRelations.GetDictRelations(DesignerParamsManager.dictName);
			var tReportItems = CReportItemManager.GetReportItems();
			// The filter is "IsViewColumn=0", built from the column's name, so only report items
			// whose IsViewColumn value is 0 are passed on as report tables.
			var tReportTables = (dsViewReport.ViewReportItemRow[])tReportItems.Select(string.Format("{0}=0", tReportItems.IsViewColumn.ColumnName));
			var tRelations = RelationManager.GetRelations();
			var tReportColumns = CReportColumnsManager.reportColumns;
			var tTableProposer = new TableProposer(tDictTables, tDictRelations, tReportTables, tRelations, tReportColumns);

			// The returned index is the storeIdx that the following pages read from their query
			// string.
			var storeIdx = DataStore<TableProposer>.SetToStore(tTableProposer);
			return storeIdx;
		}

		private void MyDataBind() {
			lblDataUrl.Text = JsonProposeRepTables.GetUrl(Parameters.storeIdx);

			TableProposer tp = DataStore<TableProposer>.GetFromStore(Parameters.storeIdx);
			if (tp == null) {
				Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
				return;
			}
			// Reset runs on every first load of the page that finds a proposer; a missing proposer
			// redirects before reaching it.
			tp.Reset();
		}

		protected void ButtonCancel_Click(object sender, EventArgs e) {
			try {
				Response.Redirect(AddTablesViews.GetRedirectAddress(Parameters));
			}
			catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void ButtonNext_Click(object sender, EventArgs e) {
			try {
				bool? allSelected;
				Dictionary<int, bool> rowSelectionInfo;
				ProposeTablesGrid1.FetchData(out allSelected, out rowSelectionInfo);
				// true keeps the items the grid reports as checked, after applying the per-row,
				// then all-selected, then own-state precedence.
				var tables = JsonProposeRepTables.SearchReportItems(Parameters.storeIdx, null, true, allSelected, rowSelectionInfo);
				var tp = DataStore<TableProposer>.GetFromStore(Parameters.storeIdx);
				foreach (var t in tp.addedTables) {
					// Every added table's flag is overwritten, so a table missing from the checked
					// list becomes unselected.
					t.selected = tables.Contains(t);
				}

				// Propose runs after the flags are set, so it sees the user's choice.
				tp.Propose();
				Response.Redirect(ProposeTablesResults.GetRedirectAddress(Parameters));
			}
			catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		public override string GetMenuTitle() {
			return "Suggest tables";
		}
	}
}
