/*
 * Shows the outcome of a table proposal kept in the DataStore under summaryStoreIdx. On first load
 * it checks that the stored summary exists, then shows either the added-tables panel or the
 * no-changes panel and gives the grid its JSON URL. Done removes the summary from the store and
 * returns to the designer.
 */
namespace eXPorter2WebApplication {
  using System;
  using System.Web;
  using System.Web.Security;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.WebControls.WebParts;
  using System.Web.UI.HtmlControls;

  using eXPorter2Common;
  using eXPorter2Configuration;
  using eXPorter2Logic.tables;
  using eXPorter2Utils;
  using eXPorter2WebApplication.WebLogic;

  public class ProposeTablesSummary : eXPorter2Page<ProposeTablesSummaryParams> {
    protected Label LabelTitle;
    protected Panel pnlChangesMade;
    protected Label Label1;
    protected Panel pnlAddedTables;
    protected ProposeTablesSummaryGrid ProposeTablesSummaryGrid1;
    protected Panel pnlNoChanges;
    protected Label Label2;
    protected Label lblError;
    protected Button ButtonDone;
    protected Label lblAddedTablesUrl;

    protected void Page_Load(object sender, EventArgs e) {
      // Without page parameters, the user is sent to the designer for their default dictionary.
      if (Parameters == null) {
        HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
      }
      SetTitle("Suggest tables");

      if (!IsPostBack) {
        TableProposerSummary tableProposerSummary = DataStore<TableProposerSummary>.GetFromStore(Parameters.summaryStoreIdx);

        // When the summary is no longer in the store, the user is sent back to the designer
        // instead of the page being bound.
        if (tableProposerSummary == null) {
          Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
        }
        else {
          MyDataBind();

          this.Page.SetFocus(ButtonDone);
        }
      }
    }

    public static string GetRedirectAddress(ProposeTablesParams proposeTablesParams, int summaryStoreIdx) {
      return string.Format("~/designer/ProposeTablesSummary.aspx{0}&summaryStoreIdx={1}",
        proposeTablesParams.Print(), summaryStoreIdx);
    }


    private void MyDataBind() {
      TableProposerSummary proposerSummary = DataStore<TableProposerSummary>.GetFromStore(Parameters.summaryStoreIdx);

      // The grid's data URL is passed as label text. The added-tables panel shows only when the
      // summary has at least one added table; otherwise the no-changes panel shows.
      lblAddedTablesUrl.Text = JsonProposeRepTablesSummary.GetUrl(Parameters.summaryStoreIdx);

      pnlAddedTables.Visible = proposerSummary.resultAddedTables.Count > 0;

      pnlChangesMade.Visible = pnlAddedTables.Visible;

      pnlNoChanges.Visible = !pnlChangesMade.Visible;
    }


    protected void ButtonDone_Click(object sender, EventArgs e) {
      try {
        // The stored summary is released before leaving, and any failure is shown as an alert next
        // to the button instead.
        DataStore<TableProposerSummary>.ClearStore(Parameters.summaryStoreIdx);

        Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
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
