/*
 * Shows the relations proposed by a RelationProposer kept in DataStore under Parameters.storeIdx,
 * and lets the user choose which ones to keep. The first load checks that the proposer exists and
 * has finished proposing; otherwise it sends the user back to the designer or to the proposing
 * page. It then fills the labels with URLs and shows or hides the notes. Next writes the grid's
 * choices back onto the proposer's links as their selected flag before moving to the summary page.
 * Back and Cancel only redirect.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Utils;
using eXPorter2Logic.relations;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class ProposeRelationsResults : eXPorter2Page<ProposeRelationsParams>
    {
        #region CONTROLS

        protected Label LabelTitle;
        protected Label Label1;
        protected Label lblInfo;
        protected Label Label3;
        protected Label Label2;
        protected ProposeRelationsResultsGrid ProposeRelationsResultsGrid1;
        protected Label lblError;
        protected HtmlGenericControl pnlNotes;
        protected Label lblNote;
        protected Label lblNoteDisDesel;
        protected Label lblNoteDisSel;
        protected Label lblNoteEnab;
        protected Button ButtonCancel;
        protected Button ButtonBack;
        protected Button ButtonNext;
        protected Label lblDataUrl;
        protected Label lblAltUrl;
        protected Label lblDetailsUrl;

        #endregion
        #region EVENTS

        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no storeIdx to look up, so the user is sent to the
            // designer for the current user's default dictionary.
            if (Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
            }

            SetTitle("Suggest relations");

            if (!IsPostBack)
            {
                // The store is checked only on the first request; postbacks rely on the Next
                // handler to fetch the proposer again.
                RelationProposer proposer = DataStore<RelationProposer>.GetFromStore(Parameters.storeIdx);
                if (proposer == null)
                {
                    // Response.Redirect(string) ends the response, so the following return is
                    // reached only if that does not happen.
                    Response.Redirect(EPDesigner.GetRedirectAddress(this.Parameters));
                    return;
                }
                // Results make sense only after proposing has finished, so an unfinished proposer
                // sends the user back to the proposing page.
                if (!proposer.proposingDone)
                {
                    Response.Redirect(ProposeRelations.GetRedirectAddress(this.Parameters));
                    return;
                }

                MyDataBind();

                this.Page.SetFocus(this.ButtonNext);
            }

        }

        #endregion
        #region Cancel Button

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Exceptions raised while building or following the address are shown to the user as
            // an error alert.
            try
            {
                Response.Redirect(Relations.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        #endregion
        #region Back Button

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(ProposeRelations.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        #endregion
        #region Next Button

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // If the store no longer holds the proposer, reading its tableLinks throws and the
                // catch below shows the error as an alert.
                RelationProposer proposer = DataStore<RelationProposer>.GetFromStore(Parameters.storeIdx);

                bool? selectLinks;
                Dictionary<int, bool> relationsSelection;
                // The grid returns an optional overall choice (selectLinks) and a per-relation
                // on/off map; both go into SearchTableLinks to pick the links to keep.
                ProposeRelationsResultsGrid1.FetchData(out selectLinks, out relationsSelection);
                List<TableLink> selectedLinks = JsonProposeRepRelationsResults.SearchTableLinks(proposer.tableLinks, true, selectLinks, relationsSelection);

                // Every link is overwritten: a link is marked true when it is in the selected list
                // and false otherwise, so earlier selections do not carry over.
                foreach (var item in proposer.tableLinks)
                {
                    item.selected = selectedLinks.Contains(item);
                }

                Response.Redirect(ProposeRelationsSum.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        #endregion

        #endregion
        #region METHODS


        public static string GetRedirectAddress(ProposeRelationsParams proposeRelationsParams)
        {
            return string.Format("~/designer/ProposeRelationsResults.aspx{0}", proposeRelationsParams.Print());
        }

        /// <summary>
        /// Puts the data, alternative and details URLs into labels, then reads the proposer again
        /// to decide which notes to show. It is called only on the first load, after the proposer
        /// has been checked.
        /// </summary>
        private void MyDataBind()
        {
            this.lblDataUrl.Text = JsonProposeRepRelationsResults.GetUrl(Parameters.storeIdx);

            this.lblAltUrl.Text = ProposeRelationsAlt.GetRedirectAddressForJS(Parameters);
            this.lblDetailsUrl.Text = ProposeRelationsDetails.GetRedirectAddressForJS(this.Parameters);

            RelationProposer proposer = DataStore<RelationProposer>.GetFromStore(Parameters.storeIdx);

            ShowHideNotes(proposer.tableLinks);
        }

        /// <summary>
        /// A null list counts as having neither kind of link. Example: with two links where one
        /// exists in the report and both are achievable, selected is true and disabled is false, so
        /// the panel stays visible with only lblNoteDisSel shown.
        /// </summary>
        private void ShowHideNotes(List<TableLink> tableLinks)
        {
            bool disabled = false,
                selected = false;
            if(tableLinks != null)
            {
                selected = tableLinks.Where(p=>p.existsInReport).Count() > 0;
                disabled = tableLinks.Where(p=>!p.isAchievable).Count() > 0;
            }
            // With nothing to explain, the whole notes panel is hidden and the per-note labels are
            // left as they are.
            if(!disabled && !selected)
            {
                pnlNotes.Visible = false;
                return;
            }
            
            this.lblNoteDisDesel.Visible = disabled;
            this.lblNoteDisSel.Visible = selected;
        }

        public override string GetMenuTitle()
        {
            return "Suggest relations";
        }

        #endregion
    }
}
