/*
 * Shows the outcome of a relation-proposal run. A summary object is held in DataStore under an
 * index taken from the query string. It decides which result panels are visible: added tables,
 * added relations, deleted relations, or a "no changes" note. Label texts carry JSON URLs for each
 * list. GetRedirectAddress builds the URL to this page. Page_Load checks the parameters and the
 * stored summary on first load, and ButtonDone_Click removes the summary before returning to the
 * designer. The summary must stay in the store from first load until Done, because MyDataBind
 * reads it again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Logic.relations;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class ProposeRelationsSummary : eXPorter2Page<ProposeRelationsSummaryParams>
    {
        #region Members

        protected Label LabelTitle;
        protected Panel pnlChangesMade;
        protected Label Label1;
        protected Panel pnlAddedTables;
        protected ProposeRelationsSummaryAddedTablesGrid ProposeRelationsSummaryAddedTablesGrid1;
        protected Panel pnlAddedRelations;
        protected ProposeRelationsSummaryAddedRelationsGrid ProposeRelationsSummaryAddedRelationsGrid1;
        protected Panel pnlDeletedRelations;
        protected ProposeRelationsSummaryDeletedRelationsGrid ProposeRelationsSummaryDeletedRelationsGrid1;
        protected Panel pnlNoChanges;
        protected Label Label2;
        protected Label lblError;
        protected Button ButtonDone;
        protected Label lblAddedTablesUrl;
        protected Label lblAddedRelationsUrl;
        protected Label lblDeletedRelationsUrl;

        #endregion

        #region Page_Load

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // check first of all that we have parameters
            if (this.Parameters == null)
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);

            this.SetTitle("Suggest relations");

            if (!IsPostBack)
            {
                RelationProposerSummary res = DataStore<RelationProposerSummary>.GetFromStore(this.Parameters.summaryStoreIdx);
                // The index may point to nothing, for instance after ButtonDone_Click has cleared
                // it, so the page goes back to the designer instead of binding a null summary.
                if (res == null)
                {
                    this.Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
                    return;
                }

                MyDataBind();

                this.Page.SetFocus(ButtonDone);
            }
        }

        #endregion

        #region Url factories

        /// <summary>
        /// The index is joined with '&amp;', so it follows whatever query Print() returns; for
        /// index 5 the URL ends in "&amp;summaryStoreIdx=5".
        /// </summary>
        public static string GetRedirectAddress(ProposeRelationsParams proposeRelationsParams, int summaryStoreIdx)
        {
            string res = string.Format("~/designer/ProposeRelationsSummary.aspx{0}&summaryStoreIdx={1}",
                proposeRelationsParams.Print(),
                summaryStoreIdx);
            return res;
        }

        #endregion

        #region private void MyDataBind

        /// <summary>
        /// Fetches the summary by the same index that Page_Load already found non-null, and exposes
        /// per-list JSON URLs through hidden labels.
        /// </summary>
        private void MyDataBind()
        {
            RelationProposerSummary resSumm = DataStore<RelationProposerSummary>.GetFromStore(this.Parameters.summaryStoreIdx);

            this.lblAddedTablesUrl.Text = JsonProposeRepRelationsSummary.GetUrlAddedTables(this.Parameters.summaryStoreIdx);
            this.lblAddedRelationsUrl.Text = JsonProposeRepRelationsSummary.GetUrlAddedRelations(this.Parameters.summaryStoreIdx);
            this.lblDeletedRelationsUrl.Text = JsonProposeRepRelationsSummary.GetUrlDeletedRelations(this.Parameters.summaryStoreIdx);

            // Each panel shows only when its list has entries.
            pnlAddedTables.Visible = resSumm.resultAddedTables.Count > 0;
            pnlAddedRelations.Visible = resSumm.resultAddedRelations.Count > 0;
            pnlDeletedRelations.Visible = resSumm.resultDeletedRelations.Count > 0;

            // Example: 0 added tables, 2 added relations and 0 deleted relations show the changes
            // panel and hide the no-changes panel; all three at 0 show only the no-changes panel.
            pnlChangesMade.Visible = pnlAddedTables.Visible || pnlAddedRelations.Visible || pnlDeletedRelations.Visible;
            pnlNoChanges.Visible = !pnlChangesMade.Visible;
        }

        #endregion

        #region ButtonDone_Click

        protected void ButtonDone_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the stored summary before leaving, so the index no longer resolves;
                // reloading this page then takes the null branch in Page_Load.
                DataStore<RelationProposerSummary>.ClearStore(this.Parameters.summaryStoreIdx);
                this.Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                // Any failure is shown as an alert tied to the clicked button instead of an error
                // page.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion

        #region GetMenuTitle

        public override string GetMenuTitle()
        {
            return "Suggest relations";
        }

        #endregion
    }

    /// <summary>
    /// Page parameters with a required summaryStoreIdx: a missing, blank or non-integer value makes
    /// Gather return false before the base class is asked.
    /// </summary>
    public class ProposeRelationsSummaryParams : EPDesignerParams
    {
        public int summaryStoreIdx;

        public override bool Gather()
        {
            string tmp;
            tmp = WebUtils.Request("summaryStoreIdx");
            int tmpInt;
            if (tmp != null && tmp.Trim() != string.Empty)
                if (int.TryParse(tmp, out tmpInt))
                    this.summaryStoreIdx = tmpInt;
                else
                    return false;
            else
                return false;

            return base.Gather();
        }
    }
}
