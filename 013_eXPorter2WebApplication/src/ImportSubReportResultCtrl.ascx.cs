/*
 * Shows, after an import of EPs, LPs or dashboards, a grid of the views and sub-EPs that failed,
 * with the action tried and the error. The hosting ImportSubReportResult page supplies the import
 * parameters, whose type and index locate the import settings kept in session. For LPs and
 * dashboards the EP settings nested inside them are used. Missing parameters or settings send the
 * user home through GoDone, an unknown import type redirects to the main panel, and the back
 * button asks the host page to go back.
 */
namespace eXPorter2WebApplication {
  using System;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using eXPorter2Controls;
  using eXPorter2Logic.exportImport;
  using eXPorter2Common;
  using eXPorter2WebApplication.WebLogic;
  using eXPorter2Utils;

  /// <summary>
  /// Display Import results for EPs in connected mode
  /// </summary>
  public partial class ImportSubReportResultCtrl : eControl {

    protected void Page_Load(object sender, EventArgs e) {
      // Without parameters there is nothing to show, so the user is sent home.
      if (this.Parameters == null) {
        GoDone();
      }

      // The grid and the title are built only on the first request; postbacks do not rebuild them.
      if (!this.IsPostBack) {
        this.MyDataBind();
        this.SetTitle();
      }
    }//end Page_Load

    private ImportParams Parameters {
      // Casts the hosting page, so this control works only inside an ImportSubReportResult page;
      // any other host throws an invalid cast.
      get { return ((ImportSubReportResult)Page).Parameters; }
    }


    #region Methods
    /// <summary>
    /// Set the right title of the page
    /// </summary>
    private void SetTitle() {
      string titleKey = string.Empty;
      object title = null;
      // Each supported import type has its own title key; for any other type no key is chosen.
      if (this.Parameters.importType == EImportType.Ep) {
        titleKey = "ImportEpsTitle";
      } else if (this.Parameters.importType == EImportType.Lp) {
        titleKey = "ImportLPsTitle";
      } else if (this.Parameters.importType == EImportType.Dash) {
        titleKey = "ImportDashboardsTitle";
      }
      title = this.GetLocalResourceObject(titleKey);
      // The label is changed only when the lookup returns an object, so a missing resource keeps
      // the label's markup text.
      if (title != null) {
        this.LabelTitle.Text = title.ToString();
      }
    }//end SetTitle


    #region Masterpage Implementation

    /// <summary>
    /// Finds the EP import settings for the current import type and binds them showing failed items
    /// only.
    /// </summary>
    private void MyDataBind() {
      eXPorter2Logic.exportImport.EPImportSettings importEPSettings;
      if (this.Parameters.importType == EImportType.Ep) {
        importEPSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.Parameters.index);
      } else if (this.Parameters.importType == EImportType.Lp) {
        LPImportSettings importLPSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.Parameters.index);
        // A missing LP entry in session leaves the settings null, which leads to GoDone below.
        importEPSettings = importLPSettings != null ? importLPSettings.epImportSettings : null;
      } else if (this.Parameters.importType == EImportType.Dash) {
        DashImportSettings importDashSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.Parameters.index);
        // A dashboard import reaches its EP settings through its LP settings, two levels down.
        importEPSettings = importDashSettings != null ? importDashSettings.lpImportSettings.epImportSettings : null;
      } else {
        // An import type other than Ep, Lp or Dash has no result to show, so the user is
        // redirected to the main panel and binding stops.
        HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        return;
      }

      if (importEPSettings != null) {
        // true limits the grid to items that carry an error.
        this.MyDataBind(importEPSettings, true);
      } else {
        GoDone();
      }//end if-else
    }//end MyDataBind

    #endregion

    /// <summary>
    /// Lists the views and sub-EPs of the import with their action and result; with
    /// showFailedOnly only the failed ones.
    /// </summary>
    private void MyDataBind(EPImportSettings importEPSettings, bool showFailedOnly) {
      // The labels are read once from the ImportManager global resources and reused for every row.
      string strCreate = ResourceHelper.GetGlobalResourceString("ImportManager", "Create");
      string strReplace = ResourceHelper.GetGlobalResourceString("ImportManager", "Replace");
      string strUseExisting = ResourceHelper.GetGlobalResourceString("ImportManager", "UseExisting");
      string strSuccess = ResourceHelper.GetGlobalResourceString("ImportManager", "Success");
      string strFailure = ResourceHelper.GetGlobalResourceString("ImportManager", "Failure");

      System.Data.DataTable dtGridView = new System.Data.DataTable();
      dtGridView.Columns.Add("OldReportName");
      dtGridView.Columns.Add("NewReportName");
      dtGridView.Columns.Add("Action");
      dtGridView.Columns.Add("Result");
      // ResultBool keeps the outcome as a typed bool beside the localized Result text.
      dtGridView.Columns.Add("ResultBool", typeof(bool));

      // View items are added first and EPs selected as sub-reports after them, and the grid shows
      // them in that order.
      System.Collections.Generic.List<ReportImportItem> items = new System.Collections.Generic.List<ReportImportItem>();
      items.AddRange(importEPSettings.viewImportsSettings.GetSelectedItems());
      items.AddRange(importEPSettings.GetSelectedItems(EPImportItem.ESel.selectedAsSubReport));
      foreach (ReportImportItem item in items) {
        // With showFailedOnly false every item is listed; with true only items whose error is set,
        // so a fully successful import gives an empty grid.
        if (!showFailedOnly || item.error != null) {
          ViewImportItem viewItem = item as ViewImportItem;
          EPImportItem epItem = item as EPImportItem;
          System.Data.DataRow row = dtGridView.NewRow();
          // Each item is either a view or an EP; the casts decide which name fields are read.
          row["OldReportName"] = viewItem != null ? viewItem.xepViewImport.viewName : epItem.xepEPImport.epName;
          row["NewReportName"] = viewItem != null ? viewItem.newViewName : epItem.newEPName;
          // replace and create map to their own labels, and any other action is shown as use
          // existing.
          row["Action"] = item.action.Value == EReportItemImportAction.replace ? strReplace
            : item.action.Value == EReportItemImportAction.create ? strCreate : strUseExisting;
          // The failure label is a format string whose {0} receives the item's error message.
          row["Result"] = item.error == null ? strSuccess : String.Format(strFailure, item.error.Msg);
          row["ResultBool"] = item.error == null;
          dtGridView.Rows.Add(row);
        }
      }

      GridViewSubReports.DataSource = dtGridView;
      GridViewSubReports.DataBind();
    }

    /// <summary>
    /// The host page decides where back leads; any error appears as an alert at the clicked button.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e) {
      try {
        ((ImportSubReportResult)this.Page).GoBack();
      } catch (Exception exc) {
        WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
      }
    }//end ButtonBack_Click
    

    /// <summary>
    /// Go the home page since error
    /// </summary>
    private void GoDone() {
      // The history entry is closed as if cancel were pressed, then the user goes to the main
      // panel.
      HistoryManager.OnCancelButtonClick();
      HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
    }//end GoDone

    #endregion


    #region Page overwrite

    /// <summary>
    /// Get the page title from the local resources
    /// </summary>
    public object GetPageTitle() {
      // Returns the raw resource object, which is null when the PageTitle resource is missing.
      return (object)this.GetLocalResourceObject("PageTitle");
    }//end GetPageTitle

    #endregion


   }
}//end namespace
