namespace eXPorter2WebApplication {
  using System;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using eXPorter2Controls;
  using eXPorter2Logic.exportImport;
  using eXPorter2Common;
  using eXPorter2WebApplication.WebLogic;

  /// <summary>
  /// Display Import results for EPs in connected mode
  /// </summary>
  public partial class ImportSubReportResultCtrl : eControl {

    /// <summary>
    /// A missing parameter set sends the user to the main panel at once.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
      if (this.Parameters == null) {
        GoDone();
      }

      if (!this.IsPostBack) {
        this.MyDataBind();
        this.SetTitle();
      }
    }//end Page_Load

    private ImportParams Parameters {
      get { return ((ImportSubReportResult)Page).Parameters; }
    }


    #region Methods
    /// <summary>
    /// Set the right title of the page
    /// </summary>
    private void SetTitle() {
      string titleKey = string.Empty;
      object title = null;
      if (this.Parameters.importType == EImportType.Ep) {
        titleKey = "ImportEpsTitle";
      } else if (this.Parameters.importType == EImportType.Lp) {
        titleKey = "ImportLPsTitle";
      } else if (this.Parameters.importType == EImportType.Dash) {
        titleKey = "ImportDashboardsTitle";
      }
      title = this.GetLocalResourceObject(titleKey);
      if (title != null) {
        this.LabelTitle.Text = title.ToString();
      }
    }//end SetTitle


    #region Masterpage Implementation

    private void MyDataBind() {
      eXPorter2Logic.exportImport.EPImportSettings importEPSettings;
      // Each import type nests the export settings one level deeper: Ep holds them directly, Lp in
      // epImportSettings, Dash through lpImportSettings.
      if (this.Parameters.importType == EImportType.Ep) {
        importEPSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.Parameters.index);
      } else if (this.Parameters.importType == EImportType.Lp) {
        LPImportSettings importLPSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.Parameters.index);
        importEPSettings = importLPSettings.epImportSettings;
      } else if (this.Parameters.importType == EImportType.Dash) {
        DashImportSettings importDashSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.Parameters.index);
        importEPSettings = importDashSettings.lpImportSettings.epImportSettings;
      } else {
        // Unknown import types have no export results and go back to the main panel.
        HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        return;
      }

      // Missing settings mean the import is no longer in the session.
      if (importEPSettings != null) {
        this.MyDataBind(importEPSettings, true);
      } else {
        GoDone();
      }//end if-else
    }//end MyDataBind

    #endregion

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
      HistoryManager.OnCancelButtonClick();
      HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
    }//end GoDone

    #endregion


    #region Page overwrite

    /// <summary>
    /// Get the page title from the local resources
    /// </summary>
    public object GetPageTitle() {
      return (object)this.GetLocalResourceObject("PageTitle");
    }//end GetPageTitle

    #endregion


   }
}//end namespace
