/*
 * Shows one proposed table link from a stored RelationProposer. It names the link's two tables and
 * exposes data, pick and details URLs that the page's grid uses. On the first load, the proposer
 * is fetched by Parameters.storeIdx. If it has expired, the user is sent to the designer; if
 * proposing has not finished, back to the proposing page. Otherwise the link matching
 * Parameters.itemIdx is bound, and its routes decide which explanatory notes are shown. Back
 * returns to the results page with the same parameters.
 */
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2Logic.relations;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
    public class ProposeRelationsAlt : eXPorter2Page<ProposeRelationsAltParams>
    {
        protected System.Web.UI.WebControls.Label LabelTitle;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label lblTable1;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label lblTable2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label1;
        protected ProposeRelationsAltGrid ProposeRelationsAltGrid1;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pnlNotes;
        protected System.Web.UI.WebControls.Label lblNote;
        protected System.Web.UI.WebControls.Label lblNoteDisDesel;
        protected System.Web.UI.WebControls.Label lblNoteDisSel;
        protected System.Web.UI.WebControls.Label lblNoteEnab;
        protected System.Web.UI.WebControls.Button ButtonBack;
        protected System.Web.UI.WebControls.Label lblDataUrl;
        protected System.Web.UI.WebControls.Label lblPickUrl;
        protected System.Web.UI.WebControls.Label lblDetailsUrl;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no proposer to look up, so the user is sent to the
            // default dictionary's designer page.
            if (Parameters == null)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            SetTitle("Suggest relations");

            if (!IsPostBack)
            {
                // The proposer lives in a DataStore slot named by storeIdx, and that slot can be
                // empty, for example after the stored data is gone.
                var relationProposer = DataStore<RelationProposer>.GetFromStore(Parameters.storeIdx);
                if (relationProposer == null)
                {
                    Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
                    return;
                }
                // The results are only meaningful once proposing has finished, so an unfinished
                // run goes back to the proposing page.
                if (!relationProposer.proposingDone)
                {
                    Response.Redirect(ProposeRelations.GetRedirectAddress(Parameters));
                    return;
                }

                // Binding happens only on the first load. Labels keep their values across
                // postbacks through view state.
                MyDataBind();
                Page.SetFocus(this.ButtonBack);
            }  
        }

        #region Links redirection
        public static string GetRedirectAddress(ProposeRelationsDetailsParams proposeRelationsDetailsParams)
        {
            return string.Format("~/designer/ProposeRelationsAlt.aspx{0}", proposeRelationsDetailsParams.Print());
        }

        public static string GetRedirectAddressForJS(ProposeRelationsParams proposeRelationsParams)
        {
            // The address ends with "&itemIdx=" and no value, so client script can append the
            // index of the chosen row.
            return string.Format("ProposeRelationsAlt.aspx{0}&itemIdx=", proposeRelationsParams.Print());
        }
        #endregion

        private void MyDataBind()
        {
            // All three URLs use the same storeIdx and itemIdx, so the grid's data, pick and
            // details links point at the same table link.
            this.lblDataUrl.Text = JsonProposeRepRelationsAlt.GetUrl(Parameters.storeIdx, Parameters.itemIdx);
            this.lblPickUrl.Text = JsonProposeRepRelationsAlt.GetUrlForPick(Parameters.storeIdx, Parameters.itemIdx);
            this.lblDetailsUrl.Text = ProposeRelationsDetails.GetRedirectAddressForAltJS(Parameters, Parameters.itemIdx);

            // This second lookup relies on Page_Load having already checked that the proposer
            // exists.
            var relationProposer = DataStore<RelationProposer>.GetFromStore(Parameters.storeIdx);
            // SingleOrDefault also throws when two links share an id, so ids are expected to be
            // unique within tableLinks.
            var tableLink = relationProposer.tableLinks.Where(t => t.id == Parameters.itemIdx).SingleOrDefault();
            if (tableLink == null)
            {
                throw new Exception("Wrong tableLink id.");
            }

            this.lblTable1.Text = tableLink.table1.PrintName();
            this.lblTable2.Text = tableLink.table2.PrintName();

            ShowHideNotes(tableLink.routes);
        }

        /// <summary>
        /// Sets the note panel from the routes. For example, one route already in the report plus
        /// one unreachable route shows both notes, while a null or empty list hides the whole
        /// panel.
        /// </summary>
        private void ShowHideNotes(List<Route> routes)
        {
            bool disabledRouesExist = false;
            bool selectedItemsExist = false;
            if (routes != null)
            {
                selectedItemsExist = routes.Where(p => p.existsInReport).Count() > 0;
                disabledRouesExist = routes.Where(p => !p.isAchievable).Count() > 0;
            }

            // With nothing to explain, the whole panel is hidden and the individual note labels
            // are left as they are.
            if (!disabledRouesExist && !selectedItemsExist)
            {
                this.pnlNotes.Visible = false;
                return;
            }

            // Each note is shown only for the case it describes. lblNote and lblNoteEnab are not
            // changed here.
            lblNoteDisDesel.Visible = disabledRouesExist;
            lblNoteDisSel.Visible = selectedItemsExist;
        }

        // Back Clicked    
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to the results list using the same parameters, so the same stored
                // proposer is reused.
                Response.Redirect(ProposeRelationsResults.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        public override string GetMenuTitle()
        {
            return "Suggest relations";
        }
    }
}
