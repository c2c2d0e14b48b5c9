/*
 * Two designer pages are steps of a relation-suggestion wizard. They share one RelationProposer,
 * kept in DataStore under an index that travels in the query string as storeIdx.
 * PrepareForRedirect builds the proposer and returns that index. ProposeRelations then takes the
 * tables the user kept in its grid, marks the proposer's added tables and moves on to
 * ProposeRelationsWait. ProposeRelationsSum opens only once the proposer reports proposingDone; it
 * writes the user's relation choices into selectedGlobally and swaps the proposer for a
 * RelationProposerSummary stored under a new index.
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
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.relations;
using eXPorter2Utils;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Configuration;
using Table = eXPorter2Logic.relations.Table;

namespace eXPorter2WebApplication
{
	public class ProposeRelations : eXPorter2Page<ProposeRelationsParams>
	{
		protected Label LabelTitle;
		protected Label Label2;
		protected Label Label1;
		protected Label lblInfo;
		protected ProposeRelationsGrid ProposeRelationsGrid1;
		protected Button ButtonCancel;
		protected Button ButtonNext;
		protected Label lblError;
		protected Label lblDataUrl;

		protected void Page_Load( object sender, EventArgs e )
		{
			// Without parameters there is no store index to work with, so the user is sent to the
			// designer address built from the current user's default dictionary.
			if( Parameters == null )
				WebLogic.HistoryManager.Redirect( EPDesigner.GetRedirectAddress( Current.user.DefaultDictionary ), true );

			SetTitle( "Suggest relations" );

			// Binding only on the first request keeps postbacks from calling Reset on the proposer
			// again.
			if( !IsPostBack )
			{
				MyDataBind();
				Page.SetFocus( ButtonNext );
			}
		}

		public static string GetRedirectAddress( RelationsParams relationsParams, int storeIdx )
		{
			// The &storeIdx part is appended straight after Print's output, so that output must
			// already open the query string; a store index of 3 adds &storeIdx=3.
			return string.Format( "~/designer/ProposeRelations.aspx{0}&storeIdx={1}", relationsParams.Print(), storeIdx );
		}

		public static string GetRedirectAddress( ProposeRelationsParams proposeRelationsParams )
		{
			return string.Format( "~/designer/ProposeRelations.aspx{0}", proposeRelationsParams.Print() );
		}

		public static int PrepareForRedirect()
		{
			ds1.DictTableDataTable tables = CManagerDictTables.GetTables( DesignerParamsManager.dictName );
			dsViewReport.ViewReportRelationDataTable viewReportRelations = CManagerReportRelations.GetDictRelations( DesignerParamsManager.dictName );
			dsViewReport.ViewReportItemDataTable reportItems = CReportItemManager.GetReportItems();
			// Keeps only report items whose IsViewColumn column equals 0, so view columns are left
			// out of the proposal.
			dsViewReport.ViewReportItemRow[] fields = (dsViewReport.ViewReportItemRow[])reportItems.Select( string.Format( "{0}=0", reportItems.IsViewColumn.ColumnName ) );
			dsViewReport.ViewReportRelationDataTable dataCurrentRelations = RelationManager.GetRelations();
			CReportColumns reportColumns = CReportColumnsManager.reportColumns;

			RelationProposer relationProposer = new RelationProposer( tables, viewReportRelations, fields, dataCurrentRelations, reportColumns );

			// The returned index is the only handle to the proposer; callers pass it to
			// GetRedirectAddress as storeIdx so the later steps can find it.
			int storeIdx = DataStore<RelationProposer>.SetToStore( relationProposer );
			return storeIdx;
		}

		void MyDataBind()
		{
			// The address is tied to the same store index as the proposer read below.
			lblDataUrl.Text = JsonProposeRepRelations.GetUrl( Parameters.storeIdx );

			RelationProposer relationProposer = DataStore<RelationProposer>.GetFromStore( Parameters.storeIdx );

			// maybe session lost
			if( relationProposer == null )
			{
				// The return keeps Reset from running when the store no longer holds a proposer.
				Response.Redirect( EPDesigner.GetRedirectAddress( Parameters ) );
				return;
			}

			// Reset runs on every first load, so coming back to this step works on the proposer as
			// Reset leaves it, not as the last visit left it.
			relationProposer.Reset();
		}

		protected void ButtonCancel_Click( object sender, EventArgs e )
		{
			try
			{
				Response.Redirect( Relations.GetRedirectAddress( Parameters ) );
			}
			catch( Exception ex )
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as Control );
			}
		}

		protected void ButtonNext_Click( object sender, EventArgs e )
		{
			try
			{
				// user has selected certain relations
				// here we fetch JSON back from grid
				bool? Predicted = null;
				Dictionary<int, bool> Documents;
				// The grid's choices come back as these two values and are passed on to
				// SearchReportItems to limit the result to the tables the user kept.
				ProposeRelationsGrid1.FetchData( out Predicted, out Documents );

				List<Table> overallResults = JsonProposeRepRelations.SearchReportItems( Parameters.storeIdx, null, null, true, Predicted , Documents );
				
				// we update selected of each table
				RelationProposer relationProposer = DataStore<RelationProposer>.GetFromStore( Parameters.storeIdx );

				// If the store entry is gone, relationProposer is null and this loop throws; the
				// catch turns that into an alert.
				foreach( Table table in relationProposer.addedTables )
				{
					// List.Contains uses Table's equality, so a table missing from the results is
					// set to unselected even if it was selected before.
					table.selected = overallResults.Contains( table ) ;
				}

				// The wait page gets the same parameters, and so the same store index.
				Response.Redirect( ProposeRelationsWait.GetRedirectAddress( Parameters ) );
			}
			catch( Exception ex )
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as Control );
			}
		}

		public override string GetMenuTitle()
		{
			return "Suggest relations";
		}
	}

	public class ProposeRelationsSum : eXPorter2Page<ProposeRelationsParams>
	{
		protected Label LabelTitle;
		protected Label Label1;
		protected Label Label2;
		protected ProposeRelationsSumGrid ProposeRelationsSumGrid1;
		protected Label lblError;
		protected HtmlGenericControl pnlNotes;
		protected Label lblNote;
		protected Label lblNoteDisDesel;
		protected Label lblNoteDisSel;
		protected Label lblNoteEnab;
		protected Button ButtonCancel;
		protected Button ButtonBack;
		protected Button ButtonSave;
		protected Label lblDataUrl;

		protected void Page_Load( object sender, EventArgs e )
		{
			if( Parameters == null )
				WebLogic.HistoryManager.Redirect( EPDesigner.GetRedirectAddress( Current.user.DefaultDictionary ), true );

			SetTitle( "Suggest relations" );

			if( !IsPostBack )
			{
				RelationProposer relationProposer = DataStore<RelationProposer>.GetFromStore( Parameters.storeIdx );

				// maybe session lost
				if( relationProposer == null )
				{
					Response.Redirect( EPDesigner.GetRedirectAddress( Parameters ) );
					return;
				}

				// proposing is not done
				if( !relationProposer.proposingDone )
				{
					// Relations can only be summed up after proposing is done; until then the user
					// is sent back to the selection step.
					Response.Redirect( ProposeRelations.GetRedirectAddress( Parameters ) );
					return;
				}

				MyDataBind();
				Page.SetFocus( ButtonSave );
			}
		}

		public static string GetRedirectAddress( ProposeRelationsParams proposeRelationsParams )
		{
			return string.Format( "~/designer/ProposeRelationsSum.aspx{0}", proposeRelationsParams.Print() );
		}

		/// <summary>
		/// Sets the grid's data address and decides which notes to show from the relations used by
		/// the selected routes.
		/// </summary>
		void MyDataBind()
		{
			// url is here
			lblDataUrl.Text = JsonProposeRepRelationsSum.GetUrl( Parameters.storeIdx );

			// get old lists
			RelationProposer relationProposer = DataStore<RelationProposer>.GetFromStore( Parameters.storeIdx );

			// get unique relations in selected routes
			List<RelationItem> routeRelations = JsonProposeRepRelationsSum.GetUniqueRelationsInSelectedRoutes( relationProposer.tableLinks );

			// show/hide notes
			ShowHideNotes( routeRelations );
		}

		/// <summary>
		/// A null list leaves both flags false and hides the whole notes panel. If one relation
		/// exists in the report and is achievable, disSelected is true, nonAchievable stays false,
		/// and only lblNoteDisSel shows.
		/// </summary>
		void ShowHideNotes( List<RelationItem> relationItems )
		{
			bool nonAchievable = false;
			bool disSelected = false;

			if( relationItems != null )
			{
				disSelected = relationItems.Where( p => p.existsInReport ).Count() > 0;
				nonAchievable = relationItems.Where( p => !p.isAchievable ).Count() > 0;
			}
			
			// show/hide notes
			if( !nonAchievable && !disSelected )
			{
				pnlNotes.Visible = false;
				return;
			}

			// lblNoteDisDesel follows nonAchievable and lblNoteDisSel follows disSelected.
			lblNoteDisDesel.Visible = nonAchievable;
			lblNoteDisSel.Visible = disSelected;
		}

		protected void ButtonCancel_Click( object sender, EventArgs e )
		{
			try
			{
				// Cancel leaves the wizard for the relations page; nothing is cleared from
				// DataStore here.
				Response.Redirect( Relations.GetRedirectAddress( Parameters ) );
			}
			catch( Exception ex )
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as Control );
			}
		}

		protected void ButtonBack_Click( object sender, EventArgs e )
		{
			try
			{
				// Back returns to the results step with the same store index.
				Response.Redirect( ProposeRelationsResults.GetRedirectAddress( Parameters ) );
			}
			catch( Exception ex )
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as Control );
			}
		}

		protected void ButtonSave_Click( object sender, EventArgs e )
		{
			try
			{
				RelationProposer relationProposer = DataStore<RelationProposer>.GetFromStore( Parameters.storeIdx );

				// user has selected certain relations
				bool? Selected = null;
				Dictionary<int, bool> Documents;
				// FetchData reads the user's grid choices, which filter SearchRelations down to
				// the relations to keep.
				ProposeRelationsSumGrid1.FetchData( out Selected, out Documents );

				// here we fetch JSON back from grid
				List<RelationItem> selectedRelations = JsonProposeRepRelationsSum.SearchRelations( relationProposer.tableLinks , null , null, null , null , null , null , true , Selected, Documents );

				// Every route relation is set to unselected before the chosen ones are set, so any
				// relation the user left unticked ends up unselected. Swapping the two loops would
				// wipe out the user's choice.
				List<RelationItem> uniqueRelations = JsonProposeRepRelationsSum.GetUniqueRelationsInSelectedRoutes( relationProposer.tableLinks );

				// set all relations to deselected first
				foreach( RelationItem relation in uniqueRelations)
				{
					relation.relationDetails.selectedGlobally = false;
				}

				// then set selected to those that are deemed selected by user
				foreach( RelationItem relation in selectedRelations )
				{
					relation.relationDetails.selectedGlobally = true;
				}

				// get summary report
				RelationProposerSummary relationProposerSummary = relationProposer.SetToReport();

				// old storeIdx is not used anymore
				DataStore<RelationProposer>.ClearStore( Parameters.storeIdx );

				// create target store
				int storeIdx = DataStore<RelationProposerSummary>.SetToStore( relationProposerSummary );

				// Only the new summary index is passed on. The old one was cleared above, so
				// coming back here with it finds no proposer and leads to the designer.
				Response.Redirect( ProposeRelationsSummary.GetRedirectAddress( Parameters, storeIdx ) );
			}
			catch( Exception ex )
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as Control );
			}
		}

		public override string GetMenuTitle()
		{
			return "Suggest relations";
		}
	}
}
