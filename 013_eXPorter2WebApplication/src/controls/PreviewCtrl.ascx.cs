/*
 * Runs a query preview on a background worker and lets the browser poll it until a result, an
 * error or a cancel arrives. A data-bind call builds the SQL, either from a given SQL string or
 * from a user query or report XML. It then stores a new WorkerThreadInfo in Session, hides every
 * result panel and registers a script that posts back through the hidden RefreshTrigger after 500
 * ms. Each refresh postback checks the worker: while it is busy another refresh is scheduled with
 * its status text, and once it has finished the fatal error or the result set is shown, the
 * Session entry is cleared and Done is set. CancelTrigger force-disposes the worker. UseSql and
 * Sql travel in HttpContext.Items, so the host must set them in the same request before calling
 * MyDataBind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.report;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.sql;

using eXPorter2Worker;
using eXPorter2Worker.reportExport;

using eXPorter2DataSources;
using eXPorter2DataAccess;


namespace eXPorter2WebApplication.controls
{
  using Common = eXPorter2Common.Common;


  public partial class PreviewCtrl : eXPorter2Controls.eControl
  {
    /// <summary>
    /// Values chosen by ShowPanel; None hides all four result panels and leaves the wait panel
    /// open.
    /// </summary>
    enum EPanel { Cancelled, Preview, FatalError, CF, None }


    protected void Page_Load(object sender, EventArgs e)
    {
      // Registered on every request, postbacks included, so the client objects used by the startup
      // scripts below are present on each render.
      Page.ClientScript.RegisterClientScriptResource(typeof(Preview), "eXPorter2WebApplication.controls.Preview.js");
      Page.ClientScript.RegisterClientScriptResource(typeof(Preview), "eXPorter2WebApplication.controls.ArtificialFlan.js");
      // Captions are set only on the first load; view state keeps them across the polling
      // postbacks.
      if (!IsPostBack)
      {
        this.CheckboxWrapText.Text = GetLocalResourceObject("WrapText") as string;
        this.LabelRecNumPreviewText.Text = GetLocalResourceObject("NrOfRecordsInThisPreview") as string;
        this.LabelRecNumAllText.Text = GetLocalResourceObject("NrOfRecordsSatysfyingCriteria") as string;
      }

      if (!IsPostBack)
      {
        // Done is reset only on the first load; on postbacks it keeps the view-state value set by
        // the last refresh or cancel.
        this.Done = false;
      }
    }

    /// <summary>
    /// Makes at most one of the four result panels visible; None hides all of them. For any other
    /// value it also emits a script that hides PanelWait and calls the client's
    /// funOnAfterPreviewHandler if it is set, so the wait panel stays up only while no outcome is
    /// shown.
    /// </summary>
    private void ShowPanel(EPanel panel)
    {
      this.PanelCancelled.Visible = (panel == EPanel.Cancelled);
      this.PanelPreview.Visible = (panel == EPanel.Preview);
      this.PanelFatalError.Visible = (panel == EPanel.FatalError);
      this.PanelCF.Visible = (panel == EPanel.CF);


      if (panel != PreviewCtrl.EPanel.None)
      {
        // close wait when some preview result appeared; EPanel.None is excluded in this bunch
        string StartupScriptText_closeWait = string.Format("document.getElementById('{0}').style.display = 'none';\r\n",
                                                           this.PanelWait.ClientID);
        StartupScriptText_closeWait += "if (EXP_IsSet('funOnAfterPreviewHandler') && funOnAfterPreviewHandler != null) { \r\n" +
                                       "funOnAfterPreviewHandler(); \r\n" +
                                       "};\r\n";
        // Tied to RefreshTrigger so the script goes out with that control's partial postback; the
        // fixed key lets only one such script be registered per response.
        ScriptManager.RegisterStartupScript(this.RefreshTrigger, typeof(string), "EXP_closeWait", StartupScriptText_closeWait, true);
      }
    }

    /// <summary>
    /// Kept in Session under one fixed key, so the worker survives between polling postbacks and
    /// each session tracks a single preview; starting a new preview disposes the previous one.
    /// </summary>
    private WorkerThreadInfo workerThreadInfo
    {
      get { return Session[SKeys.EPExportResults_WorkerThreadInfo] as WorkerThreadInfo; }
      set { Session[SKeys.EPExportResults_WorkerThreadInfo] = value; }
    }

    /// <summary>
    /// Handles the client's cancel postback: it shows the cancelled panel, then force-disposes and
    /// clears the worker, so a later refresh finds null and renders nothing. Any exception becomes
    /// a client alert instead of a failed postback.
    /// </summary>
    protected void CancelTrigger_Click(object sender, EventArgs args)
    {
      try
      {
        ShowPanel(EPanel.Cancelled);

        // dispose WorkerThreadInfo
        if (this.workerThreadInfo != null)
        {
          this.workerThreadInfo.ForceDispose();
          this.workerThreadInfo = null;
        }

        Done = true;
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
      }
    }

    /// <summary>
    /// Poll handler with three outcomes: a finished worker gives its error or result and stops
    /// polling; a busy worker whose thread is gone counts as cancelled; otherwise another refresh
    /// is scheduled. With no worker in Session, nothing is rendered and Done keeps its value.
    /// </summary>
    protected void RefreshTrigger_Click(object sender, EventArgs args)
    {
      try
      {
        if (this.workerThreadInfo != null)
        {
          // IsBusy is checked before IsAlive, so a worker that has finished is reported with its
          // result even when its thread has already ended.
          if (!this.workerThreadInfo.IsBusy())
          {
            MyError fatalError = this.workerThreadInfo.GetFatalError();
            if (fatalError != null)
            {
              // some fatal error occured in exception -> show exception message
              ShowPanel(EPanel.FatalError);
              this.LabelFatalError.Text = fatalError.Print();
            }
            else
            {
              // resultSet.result carries the exported-row count, and resultSet.results is the list
              // of export outcomes whose first entry the bind methods read.
              EPExportResultSet resultSet = this.workerThreadInfo.GetResultSet();
              AllRecordsCount allRecordsCount = resultSet.allRecordsCount;
              List<eXPorter2Utils.exportWriter.SingleExportResult> results = resultSet.results;
              CRowExportedCountSet rowExportedCountSet = resultSet.result;
              EPExportOptions exportOptions = this.workerThreadInfo.workerThreadParams.exportOptions;

              // bind the data
              MyDataBind(allRecordsCount, rowExportedCountSet.rowExportedCount, results, exportOptions, resultSet.html);
            }

            // reset this.workerThreadInfo
            this.workerThreadInfo = null;

            // stop dispatcherTimer & refreshing request(s)
            Done = true;
          }
          else if (!this.workerThreadInfo.IsAlive())
          {
            // if the worker is no longer alive, let the client know it's finished
            ShowPanel(EPanel.Cancelled);

            // dispose WorkerThreadInfo
            if (this.workerThreadInfo != null)
            {
              // Uses plain Dispose, unlike the ForceDispose in the cancel handler.
              this.workerThreadInfo.Dispose();
              this.workerThreadInfo = null;
            }

            // stop dispatcherTimer & refreshing request(s)
            Done = true;
          }
          else
          {
            // refresh once more
            JSRefresh(this.workerThreadInfo.GetStatus());
            Done = false;
          }
        }// if (this.workerThreadInfo != null)
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "errorRefresh", RefreshTrigger);
      }
    }

    /// <summary>
    /// Emits a script that calls exp_previewManager.Refresh with the trigger's UniqueID and the
    /// status after 500 ms. The status is escaped for JavaScript, and its double quotes get a
    /// backslash because the call sits inside a double-quoted setTimeout string; a null escape
    /// result becomes empty. Example: status "Initializing." yields
    /// setTimeout("exp_previewManager.Refresh('&lt;id&gt;', 'Initializing.');", 500).
    /// </summary>
    private void JSRefresh(string status)
    {
      string StartupScriptText_RefreshTrigger = string.Format("setTimeout(\"exp_previewManager.Refresh('{0}', '{1}');\", 500);\r\n",
                                                              this.RefreshTrigger.UniqueID,
                                                              (Common.EscapeValueForJavascript(status) ?? "").Replace("\"", "\\\""));
      ScriptManager.RegisterStartupScript(this.RefreshTrigger, typeof(string), "EXP_postback", StartupScriptText_RefreshTrigger, true);
    }

        /// <summary>
        /// Public entry that starts a preview; UseSql and Sql are read from this request's
        /// HttpContext.Items, so they must be set before this call.
        /// </summary>
        public void MyDataBind()
    {

      if (this.UseSql)
      {
        MyDataBind_sql(Sql);
      }

      else
        MyDataBind_report();

      
    }
   
    /// <summary>
    /// Starts a worker for a raw SQL string against the dictionary's DSN, with no row limit, no
    /// count query, no subtotal data and usedService false. If the dictionary is not found, nothing
    /// starts and no panel changes.
    /// </summary>
    private void MyDataBind_sql(String sql )
    {
      ds1.DictionaryRow dictRow = eXPorter2DataAccess.CManagerDicts.GetDictionary(DesignerParamsManager.dictName);
      if (dictRow != null)
      {
        bool usedService = false;
        List<string> reportColumnDescriptions = null;
        string ep_userName = dictRow.IsUsernameNull() ? null : dictRow.Username;
        // The stored password is decrypted before it goes to the worker; null username or password
        // columns stay null.
        string ep_password = dictRow.IsPasswordNull() ? null : eXPorter2Utils.CryptUtil.Decrypt(dictRow.Password);
        eXPorter2Common.EPExportOptions exportOptions = new eXPorter2Common.EPExportOptions(SaveEPCtrl.ExcelOptionsForPreview,
                                                                                            Current.user.GetSettings().trimCaseSettings);


        // Any earlier worker of this session is disposed before it is replaced.
        if (this.workerThreadInfo != null)
        {
          this.workerThreadInfo.Dispose();
          this.workerThreadInfo = null;
        }

        List<eXPorter2Utils.exportWriter.SubtotalInfo> lpSubtotalsData = null;
        WorkerThreadParams workerThreadParams = new WorkerThreadParams(
          dictRow.DSN, ep_userName, ep_password, sql, null, null,
          reportColumnDescriptions, exportOptions, usedService, Current.user.UserName, new EPExportConf(Current.anyDB, lpSubtotalsData), true, null, null);
        this.workerThreadInfo = new WorkerThreadInfo(workerThreadParams);

        // None skips the close-wait script, so the wait panel stays visible while the worker runs.
        ShowPanel(EPanel.None);

        string StartupScriptText_startRefreshTrigger = "exp_previewManager.canRefresh = true;";
        // Enables client polling; the JSRefresh call below schedules the first poll.
        ScriptManager.RegisterStartupScript(this.RefreshTrigger, typeof(string), "EXP_allowRefresh", StartupScriptText_startRefreshTrigger, true);

        string JSCancel = String.Format("javascript: exp_previewManager.AbortExecution('{0}', true)", CancelTrigger.UniqueID);
        // The wait panel's cancel action posts back through CancelTrigger.
        this.WaitPanelCtrl1.MyDataBind(JSCancel);
        JSRefresh("Initializing.");
      }
    }

    public string GetCancelTriggerUniqueId()
    {
      return CancelTrigger.UniqueID;
    }

    public string GetCancelTriggerClientId()
    {
      return CancelTrigger.ClientID;
    }

    /// <summary>
    /// Builds the preview SQL for the designer report. A stored user query takes priority and is
    /// parsed into a formula. Otherwise report XML is built and its column descriptions are kept,
    /// and usedService stays true only on that path. If neither source yields SQL, the preview
    /// panel shows LabelUnjoined instead of the table.
    /// </summary>
    private void MyDataBind_report()
    {
      ds1.DictionaryRow dictRow = eXPorter2DataAccess.CManagerDicts.GetDictionary(DesignerParamsManager.dictName);
      if (dictRow != null)
      {
        ReportSql sql = null;
        bool usedService = true;
        List<string> reportColumnDescriptions = null;

        string reportQuery = UserQuery.GetEPUserQuery();
        if (reportQuery != null)
        {
          CFormula cf = CFormula.MakeFromText(reportQuery, DesignerParamsManager.reportOwner);
          sql = ReportSql.Create(cf, DesignerManager.Distinct, DesignerParamsManager.dictName);
          usedService = false;
        }
        else
        {
          ReportXmlResult reportXmlResult = this.GetReportXmlResult();
          if (reportXmlResult.reportXml != null)
          {
            sql = ReportSql.Create(reportXmlResult.reportXml.xmlDoc, DesignerManager.Distinct, dictRow.DictName);
            reportColumnDescriptions = reportXmlResult.reportXmlBuilderResult.reportXmlBuilder.GetColumnDescriptions();
          }
        }

        if (sql != null)
        {
          string dict_userName = dictRow.IsUsernameNull() ? null : dictRow.Username;
          string dict_password = dictRow.IsPasswordNull() ? null : eXPorter2Utils.CryptUtil.Decrypt(dictRow.Password);

          EPExportOptions exportOptions = new EPExportOptions(SaveEPCtrl.ExcelOptionsForPreview, Current.user.GetSettings().trimCaseSettings);
          int? maxRowsCount = Current.user.GetSettings().maxPreviewRowsCount;
          
          // if both limits of rows (records) are specified, use the smaller one
          if (0<exportOptions.excelOptions.numOfRecords && maxRowsCount.HasValue && 0<maxRowsCount.Value)
          {
            maxRowsCount = Math.Min(maxRowsCount.Value, exportOptions.excelOptions.numOfRecords);
          }

          SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForExecution();

          if (this.workerThreadInfo != null)
          {
            this.workerThreadInfo.Dispose();
            this.workerThreadInfo = null;
          }


          // This shrinker is shared by the query text and the subtotal lookups; the count query
          // gets a fresh one.
          SqlShrinker shrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
          string sqlText = sql.GetSqlQuery(sqlSubstConf, maxRowsCount, shrinker);

          List<eXPorter2Utils.exportWriter.SubtotalInfo> lpSubtotalsData = null;
          if (exportOptions.excelOptions != null)
          {
            // Subtotal data comes from the LP lookup when usedInLP is set and from the EP lookup
            // otherwise; it stays null without excel options.
            if (exportOptions.excelOptions.usedInLP)
            {
              lpSubtotalsData = eXPorter2Logic.lpExport.LPExportManager.ActualGetSubtotalsData_UsedInLP(exportOptions.excelOptions.epName,
                                                                                                        exportOptions.excelOptions.dictName,
                                                                                                        shrinker);
            }
            else
            {
              lpSubtotalsData = eXPorter2Logic.lpExport.LPExportManager.ActualGetSubtotalsData_UsedInEP(shrinker);
            }
          }

          // get count records - if set in user's settings
          bool countAllRowsInPreview = Current.user.GetSettings().countAllRowsInPreview;
          string sqlCountText = null;
          // The count query is built only when the user setting asks for it and the database
          // supports it; otherwise sqlCountText stays null.
          if (countAllRowsInPreview && Current.anyDB.supportsCountQuery)
          {
            shrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
            sqlCountText = sql.GetCountQuery(shrinker);
          }

          WorkerThreadParams workerThreadParams_report = new WorkerThreadParams(dictRow.DSN, dict_userName, dict_password, sqlText, null,
            sqlCountText, reportColumnDescriptions, exportOptions, usedService, Current.user.UserName, new EPExportConf(Current.anyDB, lpSubtotalsData), true, null, null);
          this.workerThreadInfo = new WorkerThreadInfo(workerThreadParams_report);

          
          ShowPanel(EPanel.None);

          string StartupScriptText_startRefreshTrigger = "exp_previewManager.canRefresh = true;";
          ScriptManager.RegisterStartupScript(this.RefreshTrigger, typeof(string), "EXP_allowRefresh", StartupScriptText_startRefreshTrigger, true);

          string JSCancel = String.Format("javascript: exp_previewManager.AbortExecution('{0}', true)", CancelTrigger.UniqueID);
          this.WaitPanelCtrl1.MyDataBind(JSCancel);
          JSRefresh("Initializing.");
          

        }
        else
        {
          // Reached when no SQL could be built, for example with no user query and no report XML.
          ShowPanel(EPanel.Preview);
          TablePreview.Visible = false;
          this.LabelUnjoined.Visible = true;
        }
      }
    }

    /// <summary>
    /// Routes the finished result by UseSql, the same flag used to start it. Because that flag
    /// lives in HttpContext.Items, the refresh request must set it again, or it reads false and the
    /// report path is taken.
    /// </summary>
    private void MyDataBind(AllRecordsCount allRecordsCount, CRowExportedCount rowExportedCount, List<eXPorter2Utils.exportWriter.SingleExportResult> results, EPExportOptions exportOptions, string html)
    {
      if (this.UseSql)
      {
        MyDataBind_sql(allRecordsCount, rowExportedCount, results, exportOptions, html);
      }
      else
      {
        ShowPanel(EPanel.Preview);
        MyDataBind_report(allRecordsCount, rowExportedCount, results, exportOptions, html);
      }
    }
    /// <summary>
    /// Reads only results[0]: a success shows the CF panel, and a failure shows its message in the
    /// fatal-error panel. An entry of neither type leaves every panel as ShowPanel(None) left it.
    /// </summary>
    private void MyDataBind_sql(AllRecordsCount allRecordsCount, CRowExportedCount rowExportedCount, List<eXPorter2Utils.exportWriter.SingleExportResult> results, EPExportOptions exportOptions, string html)
    {
      eXPorter2Utils.exportWriter.SingleExportResult_Success success = results[0] as eXPorter2Utils.exportWriter.SingleExportResult_Success;
      if (success != null)
      {
        ShowPanel(EPanel.CF);
      }
      else
      {
        eXPorter2Utils.exportWriter.SingleExportResult_Failure failure = results[0] as eXPorter2Utils.exportWriter.SingleExportResult_Failure;
        if (failure != null)
        {
          ShowPanel(EPanel.FatalError);
          this.LabelFatalError.Text = failure.ErrorMessage;
        }
      }

    }
    /// <summary>
    /// Fills the record-count labels, then either shows the worker's html in the preview table or
    /// hides the table and shows the failure message. A success with null html leaves the table and
    /// error label unchanged.
    /// </summary>
    private void MyDataBind_report(AllRecordsCount allRecordsCount, CRowExportedCount rowExportedCount, List<eXPorter2Utils.exportWriter.SingleExportResult> results, EPExportOptions exportOptions, string html)
    {
      // set visibility of allRecordsCount
      if (allRecordsCount != null)
      {
        this.LabelRecNumAllText.Visible = true;
        this.LabelRecNumAll.Text = allRecordsCount.Print();
      }
      else
        this.LabelRecNumAllText.Visible = false;

      // set visibility of rowExportedCount
      if (rowExportedCount != null)
      {
        this.LabelRecNumPreviewText.Visible = true;
        this.LabelRecNumPreview.Text = rowExportedCount.count.ToString();
      }
      else
        this.LabelRecNumPreviewText.Visible = false;

      // read the result
      eXPorter2Utils.exportWriter.SingleExportResult_Success success = results[0] as eXPorter2Utils.exportWriter.SingleExportResult_Success;
      if (success != null)
      {
        // if everything was without errors
        if (html != null)
        {
          // hide the error label and show the table with export results in it
          this.LabelError.Visible = false;
          this.LiteralPreview.Text = html;
          this.TablePreview.Visible = true;
        }
      }
      else
      {
        eXPorter2Utils.exportWriter.SingleExportResult_Failure failure = results[0] as eXPorter2Utils.exportWriter.SingleExportResult_Failure;
        if (failure != null)
        {
          this.TablePreview.Visible = false;
          this.LabelError.Text = failure.ErrorMessage;
          this.LabelError.Visible = true;
        }
      }//if
    }

    /// <summary>
    /// Builds the report XML with export options taken from user settings. It uses temporary
    /// designer data when UseTemporaryData is set, and otherwise the designer's current state with
    /// execution-time SQL substitution.
    /// </summary>
    private ReportXmlResult GetReportXmlResult()
    {
      eXPorter2Common.ReportExportOptions reportExportOptions = CExportReportManager.GetReportExportOptions(Current.user.GetSettings());

      if (this.UseTemporaryData)
      {
        // build temp report
        return EPDesignerCtrl.BuildReportXml_Temporary(reportExportOptions);
      }
      else
      {
        SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForExecution();
        return DesignerManager.BuildReportXml(sqlSubstConf, reportExportOptions, false);
      }

    }

    /// <summary>
    /// Flags in HttpContext.Items last for one request, and a missing key reads false. The getter
    /// reads HttpContext.Current while the setter writes this.Context, which is the same object
    /// during a normal request.
    /// </summary>
    public bool UseTemporaryData
    {
      get {return HttpContext.Current.Items.Contains(eXPorter2WebApplication.WebLogic.oldWCKeys.Preview_UseTemporaryData) && (bool)HttpContext.Current.Items[eXPorter2WebApplication.WebLogic.oldWCKeys.Preview_UseTemporaryData];}
      set { this.Context.Items[eXPorter2WebApplication.WebLogic.oldWCKeys.Preview_UseTemporaryData] = value; }
    }
    public bool IsInPopup
    {
      get { return HttpContext.Current.Items.Contains(eXPorter2WebApplication.WebLogic.oldWCKeys.Preview_IsInPopup) && (bool)HttpContext.Current.Items[eXPorter2WebApplication.WebLogic.oldWCKeys.Preview_IsInPopup]; }
      set { this.Context.Items[eXPorter2WebApplication.WebLogic.oldWCKeys.Preview_IsInPopup] = value; }
    }

    public bool UseSql
    {
      get { return HttpContext.Current.Items.Contains(eXPorter2DataAccess.CKeys.Preview_UseSql) && (bool)HttpContext.Current.Items[eXPorter2DataAccess.CKeys.Preview_UseSql]; }
      set { this.Context.Items[CKeys.Preview_UseSql] = value; }
    }

    /// <summary>
    /// Reads null when no SQL was stored in this request.
    /// </summary>
    public string Sql
    {
      get { return HttpContext.Current.Items.Contains(CKeys.Preview_Sql) ? (string)HttpContext.Current.Items[CKeys.Preview_Sql] : null; }
      set { this.Context.Items[CKeys.Preview_Sql] = value; }
    }

    /// <summary>
    /// Kept in ViewState so it survives postbacks, and a missing entry reads false. It is set true
    /// on a result, an error or a cancel, and false while polling continues.
    /// </summary>
    public bool Done
    {
      get
      {
        object o = ViewState["Done"];
        return o != null && (bool)o;
      }
      set
      {
        ViewState["Done"] = value;
      }
    }

    /// <summary>
    /// Passes the client IDs of the overlay and preview elements to the scripts on every render.
    /// PanelPreview_Id and divPreviewTable_Id both receive divPreviewTable's ClientID.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      sb.Append("exp_artificialFlanManager.PanelOverlay_Id = '" + this.PanelOverlay.ClientID + "';\r\n");
      sb.Append("exp_artificialFlanManager.PanelPreview_Id = '" + this.divPreviewTable.ClientID + "';\r\n");
      sb.Append("exp_previewManager.divPreviewTable_Id = '" + this.divPreviewTable.ClientID + "';\r\n");
      if (this.IsInPopup)
        sb.Append("exp_artificialFlanManager.IsInPopup = true;\r\n");
      ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_artificialFlanManager_startValues", sb.ToString(), true);

      base.OnPreRender(e);
    }
  }
}
