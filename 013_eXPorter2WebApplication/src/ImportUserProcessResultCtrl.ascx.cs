/*
 * Shows, after an LP or dashboard import, a grid of the user processes that failed to import, with
 * their program, new name, action and error. The hosting ImportUserProcessResult page supplies the
 * import parameters, whose type and index find the import settings in session. A dashboard import
 * reaches the process settings through its LP settings. Missing parameters, settings or process
 * settings send the user home through GoDone, any other import type redirects to the main panel,
 * and the back button defers to the host page.
 */
namespace eXPorter2WebApplication {
  using System;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using eXPorter2Logic.exportImport;
  using eXPorter2DataAccess;
  using System.Data;
  using eXPorter2Common;
  using eXPorter2Controls;
  using eXPorter2Utils;
  using eXPorter2WebApplication.WebLogic;

  /// <summary>
  /// Show the result of the imports of user processes
  /// </summary>
  public partial class ImportUserProcessResultCtrl : eControl {

    protected void Page_Load(object sender, EventArgs e) {
      // Without parameters there is nothing to show, so the user is sent home.
      if (this.Parameters == null) {
        GoDone();
      }

      // The grid and title are built on the first request only; postbacks leave them alone.
      if (!this.IsPostBack) {
        this.MyDataBind();
        this.SetTitle();
      }
    }//end Page_Load

    private ImportParams Parameters {
      // Casts the hosting page, so the control must live on an ImportUserProcessResult page or the
      // cast throws.
      get { return ((ImportUserProcessResult)Page).Parameters; }
    }


    #region Methods
    /// <summary>
    /// Set the right title of the page
    /// </summary>
    private void SetTitle() {
      string titleKey = string.Empty;
      object title = null;
      // Only LP and dashboard imports carry user processes, so only those two types get a title
      // key.
      if (this.Parameters.importType == EImportType.Lp) {
        titleKey = "ImportLPsTitle";
      } else if (this.Parameters.importType == EImportType.Dash) {
        titleKey = "ImportDashboardsTitle";
      }
      title = this.GetLocalResourceObject(titleKey);
      // The label changes only when the lookup returns an object.
      if (title != null) {
        this.LabelTitle.Text = title.ToString();
      }
    }//end SetTitle


    #region Masterpage Implementation

    /// <summary>
    /// Resolves the LP settings for the import type, then binds the user process part of them with
    /// failed items only.
    /// </summary>
    private void MyDataBind() {
      eXPorter2Logic.exportImport.LPImportSettings importLPSettings;
      if (this.Parameters.importType == EImportType.Lp) {
        importLPSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.Parameters.index);
      } else if (this.Parameters.importType == EImportType.Dash) {
        DashImportSettings importDashSettings = eXPorter2Logic.exportImport.SessionSettingsManager<DashImportSettings>.GetFromSession(this.Parameters.index);
        // A dashboard import holds its LP settings inside; a missing dashboard entry leaves them
        // null.
        importLPSettings = (importDashSettings != null) ? importDashSettings.lpImportSettings : null;
      } else {
        // EP imports and any other type have no process results here, so the user is redirected
        // and binding stops.
        HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        return;
      }

      if (importLPSettings != null) {
        // An LP import with no process settings has nothing to list, so it is treated like missing
        // settings and sends the user home.
        if (importLPSettings.processImportSettings != null) {
          this.MyDataBind(importLPSettings.processImportSettings, true);
        } else {
          this.GoDone();
        }//end if-else
      } else {
        GoDone();
      }//end if-else
    }//end MyDataBind

    private void MyDataBind(UserProcessImportSettings processImportSettings, bool showFailedOnly) {
      // Labels are read once from the ImportManager global resources and reused for each row.
      string sCreate = ResourceHelper.GetGlobalResourceString("ImportManager", "Create");
      string sReplace = ResourceHelper.GetGlobalResourceString("ImportManager", "Replace");
      string sUseExisting = ResourceHelper.GetGlobalResourceString("ImportManager", "UseExisting");
      string sSuccess = ResourceHelper.GetGlobalResourceString("ImportManager", "Success");
      string sFailure = ResourceHelper.GetGlobalResourceString("ImportManager", "Failure");

      DataTable dtResults = new DataTable();
      dtResults.Columns.Add("OldProcessName");
      dtResults.Columns.Add("ProgramName");
      dtResults.Columns.Add("NewProcessName");
      dtResults.Columns.Add("Action");
      dtResults.Columns.Add("Result");
      // ResultBool stores the outcome as a typed bool next to the localized Result text.
      dtResults.Columns.Add("ResultBool", typeof(bool));

      foreach (UserProcessImportItem importItem in processImportSettings.GetSelectedItems()) {
        // With showFailedOnly true only items with an error get a row, so an import without
        // failures gives an empty grid.
        if (!showFailedOnly || importItem.error != null) {
          DataRow newRow = dtResults.NewRow();
          newRow["OldProcessName"] = importItem.xlpUserProcessImport.name;
          newRow["ProgramName"] = importItem.xlpUserProcessImport.programName;
          newRow["NewProcessName"] = importItem.newUserProcessName;
          // Create and Replace map to their labels; any other action is shown as use existing.
          newRow["Action"] = (importItem.action.Value == EUserProcessImportAction.Create) ? sCreate :
            (importItem.action.Value == EUserProcessImportAction.Replace) ? sReplace : sUseExisting;
          // The failure label is a format string whose {0} receives the item's error message.
          newRow["Result"] = (importItem.error == null) ? sSuccess : string.Format(sFailure, importItem.error.Msg);
          newRow["ResultBool"] = (importItem.error == null);
          dtResults.Rows.Add(newRow);
        }//end if
      }//end foreach

      this.GridViewUserProcess.DataSource = dtResults;
      this.GridViewUserProcess.DataBind();

    }//end MyDataBind

    #endregion

    /// <summary>
    /// The host page decides where back leads; errors appear as an alert at the clicked button.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e) {
      try {
        ((ImportUserProcessResult)this.Page).GoBack();
      } catch (Exception exc) {
        WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
      }
    }

    /// <summary>
    /// Go the home page since error
    /// </summary>
    private void GoDone() {
      // The history entry is closed as on cancel before the redirect to the main panel.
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
