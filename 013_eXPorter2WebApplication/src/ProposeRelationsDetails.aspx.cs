/*
 * Details page for one proposed table link. It loads the RelationProposer by storeIdx, picks
 * either the link's selected route or the alternative route at altIdx, shows notes about that
 * route's relations, and sets the JSON details URL for the grid. Done clears the route's selected
 * relation details and then reselects those checked in the grid. Both buttons then return to the
 * results page, or to the alternatives page when altIdx is set.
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
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.relations;
using System.Collections.Generic;

namespace eXPorter2WebApplication {
	public class ProposeRelationsDetails : eXPorter2Page<ProposeRelationsDetailsParams> {
		protected System.Web.UI.WebControls.Label LabelTitle;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected ProposeRelationsDetailsGrid ProposeRelationsDetailsGrid1;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlGenericControl pnlNotes;
		protected System.Web.UI.WebControls.Label lblNote;
		protected System.Web.UI.WebControls.Label lblNoteDisDesel;
		protected System.Web.UI.WebControls.Label lblNoteDisSel;
		protected System.Web.UI.WebControls.Label lblNoteEnab;
		protected System.Web.UI.WebControls.Button ButtonBack;
		protected System.Web.UI.WebControls.Button ButtonDone;
		protected System.Web.UI.WebControls.Label lblDataUrl;

		protected void Page_Load(object sender, EventArgs e) {
			// Missing parameters send the user to the designer for the current user's default
			// dictionary.
			if (Parameters == null) HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
			SetTitle("Suggest relations");

			if (!IsPostBack) {
				RelationProposer rpp = DataStore<RelationProposer>.GetFromStore(Parameters.storeIdx);
				// A proposer that is gone from the store goes back to the designer; one whose
				// proposing has not finished goes back to the proposing page.
				if (rpp == null) {
					Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
				}
				else if (!rpp.proposingDone) {
					Response.Redirect(ProposeRelations.GetRedirectAddress(Parameters));
				}
				else {
					MyDataBind();
					Page.SetFocus(ButtonBack);
				}
			}
		}

		public static string GetRedirectAddressForJS(ProposeRelationsParams proposeRelationsParams) {
			// The address ends with "&itemIdx=" so that script code can append the row index.
			return string.Format("ProposeRelationsDetails.aspx{0}&itemIdx=", proposeRelationsParams.Print());
		}
		public static string GetRedirectAddressForAltJS(ProposeRelationsAltParams proposeRelationsAltParams, int itemIdx) {
			return string.Format("ProposeRelationsDetails.aspx{0}&altIdx=", proposeRelationsAltParams.Print(), itemIdx);
		}


		private void MyDataBind() {
			var rp = DataStore<RelationProposer>.GetFromStore(Parameters.storeIdx);
			// SingleOrDefault throws if two links share the id; no match gives null and the error
			// below.
			var tl = rp.tableLinks.Where(t => t.id == Parameters.itemIdx).SingleOrDefault();
			if (tl == null) {
				throw new Exception("Wrong tabeLink index.");
			}



			// altIdx indexes tl.routes directly, so a value outside the list throws
			// ArgumentOutOfRangeException.
			var selectedRoute = Parameters.altIdx == null ? tl.selectedRoute : tl.routes[(int)Parameters.altIdx];

			ShowHideNotes(selectedRoute.relations);

			// parent is the route's position in tl.routes, which is -1 if the route is not in that
			// list.
			var parent = tl.routes.IndexOf(selectedRoute);
			lblDataUrl.Text = JsonProposeRepRelationsDetails.GetUrl(Parameters.storeIdx, Parameters.itemIdx, parent);
		}

		void ShowHideNotes(List<Relation> relations) {
			bool hasDisSel = false, hasDisDesel = false;
			if (relations != null) {

				// One note covers relations already in the report and another covers relations
				// that are not achievable; each label shows only when at least one relation
				// matches.
				hasDisSel = relations.Where(p => p.existsInReport == true).Count() > 0;
				hasDisDesel = relations.Where(p => p.isAchievable == false).Count() > 0;
			}

			// With neither case present, the whole notes panel is hidden and the label flags are
			// left untouched.
			if (hasDisDesel == false && hasDisSel == false) {
				pnlNotes.Visible = false;
				return;
			}

			lblNoteDisDesel.Visible = hasDisDesel;
			lblNoteDisSel.Visible = hasDisSel;
		}

		private void GoBack() {
			// Without altIdx the page was reached from the results list, otherwise from the
			// alternatives list.
			if (Parameters.altIdx == null) {
				Response.Redirect(ProposeRelationsResults.GetRedirectAddress(Parameters));
			}
			else {
				Response.Redirect(ProposeRelationsAlt.GetRedirectAddress(Parameters));
			}
		}

		protected void ButtonBack_Click(object sender, EventArgs e) {
			try {
				GoBack();
			}
			catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}
		protected void ButtonDone_Click(object sender, EventArgs e) {
			try {

				var rp = DataStore<RelationProposer>.GetFromStore(Parameters.storeIdx);
				var tl = rp.tableLinks.Where(t => t.id == Parameters.itemIdx).SingleOrDefault();
				var selectedRoute = Parameters.altIdx == null ? tl.selectedRoute : tl.routes[(int)Parameters.altIdx];
				// Clearing comes first, so after the loop only the relation details checked in the
				// grid remain selected.
				selectedRoute.UnselectAllRelationDetails();

				bool? allSelected;
				Dictionary<int, bool> rowSelectionInfo;

				ProposeRelationsDetailsGrid1.FetchData(out allSelected, out rowSelectionInfo);
				// The null text filters consider every relation of the route, and true keeps only
				// rows whose effective state is checked.
				var rows2 = JsonProposeRepRelationsDetails.SearchRelations(selectedRoute, null, null, null, null, null, null, true, allSelected, rowSelectionInfo);
				foreach (var i in rows2) {
					selectedRoute.SelectRelationDetails(i.relationDetails);
				}

				GoBack();
			}
			catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		public override string GetMenuTitle() {
			return "Suggest relations";
		}
	}
}
