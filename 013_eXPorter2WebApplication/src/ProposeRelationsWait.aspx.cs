/*
 * Holds the user on a wait page while a relation proposal, kept in DataStore under storeIdx, has
 * not yet been run. On first load a missing proposer sends the user back to the EP designer, and a
 * finished one sends them to ProposeRelations. Otherwise btnWork fetches the same proposer again,
 * runs Propose and moves on to ProposeRelationsResults.
 */
namespace eXPorter2WebApplication
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using eXPorter2Common;
    using WebLogic;

    public class ProposeRelationsWait : eXPorter2Page<ProposeRelationsParams>
    {
        protected System.Web.UI.WebControls.Label LabelTitle;
        protected System.Web.UI.WebControls.Button btnWork;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                // Without parameters there is no store index, so the user returns to the EP
                // designer for their default dictionary.
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
            }
            SetTitle("Suggest relations");

            if(!IsPostBack)
            {
                eXPorter2Logic.relations.RelationProposer relationProposer = eXPorter2Utils.DataStore<eXPorter2Logic.relations.RelationProposer>.GetFromStore(Parameters.storeIdx);
                if (relationProposer == null)
                {
                    Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
                    return;
                }
                // A proposal that has already run is not run again; the user goes straight to the
                // ProposeRelations page.
                if (relationProposer.proposingDone)
                {
                    Response.Redirect(ProposeRelations.GetRedirectAddress(Parameters));
                }
            }
        }

        public static string GetRedirectAddress(ProposeRelationsParams proposeRelationsParams)
        {
            return string.Format("~/designer/ProposeRelationsWait.aspx{0}", proposeRelationsParams.Print());
        }

        protected void btnWork_Click(object sender, EventArgs e)
        {
            try
            {
                // The proposer is looked up again by the same index on each click; any exception
                // from the lookup or from Propose ends up in the error alert.
                eXPorter2Logic.relations.RelationProposer relationProposer = eXPorter2Utils.DataStore<eXPorter2Logic.relations.RelationProposer>.GetFromStore(Parameters.storeIdx);
                relationProposer.Propose();
                Response.Redirect(ProposeRelationsResults.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

       public override string GetMenuTitle()
        {
            return "Suggest relations";
        }
    }
}
