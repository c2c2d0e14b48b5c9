using System;
using AjaxControlToolkit;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Collections.Generic;
using eXPorter2Logic.lp;
using eXPorter2Logic;
using eXPorter2DataRepo.models;
using System.Data.SqlClient;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2Logic.lpExport;
using eXPorter2Common;
using System.Text;
using eXPorter2DataRepo;
using eXPorter2Utils.exportWriter;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
/// <summary>
/// Control that starts an export on a worker held in session and polls it through an UpdatePanel
/// until it finishes, fails or is cancelled, then redirects to the results page.
/// </summary>
public class RunningLPCtrl : eXPorter2Controls.eControl
{
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl processingDiv;
	protected global::System.Web.UI.WebControls.Literal LiteralExporting;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanPercent;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanDots;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSteps;
	protected global::System.Web.UI.UpdatePanel UpdatePanel1;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton RefreshTrigger;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton CancelTrigger;

	/// <summary>
	///  P a g e    Load event handler 
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		//First check permissions.
		if (Current.user == null || (!Current.user.IsDesigner && !Current.user.IsNonDesigner))
		{
			// Only designers and non-designers may run an export; anyone else is sent back to the
			// login page.
			Response.Redirect(Login.GetRedirectAddress());
			return;
		}

		//Page parameters control
		if (Parameters == null)
			HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
		else if (Parameters.usedInUserProcess && Parameters.lpName == null)
			HistoryManager.Redirect(LPList.GetRedirectAddress());

		// The worker starts only on the first GET; later postbacks come from the refresh and
		// cancel triggers and must not start a second export.
		if (!IsPostBack)
			MyDataBind();
	}



	/// <summary>
	/// Page parameters
	/// </summary>
	private RunningLPParams Parameters
	{
		get
		{
			// Throws if the control is hosted on any page other than RunningLP.
			return (Page as RunningLP).Parameters;
		}
	}

	/// <summary>
	/// MyDataBind
	/// </summary>
	private void MyDataBind()
	{
		//Clean this.
		LPManager.LPExportResults = null;

		//Literal
		LiteralExporting.Text = GetGlobalResourceObject("WebResources", "ExportingData") as string;

		//Params to export			
		List<LPVariableSet> variableSetList;
		string lpName;
		LPLineSet lpLineSet;
		bool copy;
		
		//This export request comes from user's process or from DESIGNER's process?
		if (Parameters.usedInUserProcess)
		{
			//Set following params as well:
			DesignerParamsManager.SetLPNameAndRefreshLPDetails(Parameters.lpName);
			
			variableSetList = LPManager.lpVariableSetList_Run;
			lpName = Parameters.lpName;
			// A missing copy flag counts as true.
			copy = !Parameters.copy.HasValue || Parameters.copy.Value;
			lpLineSet = LPManager.OpenLP(Parameters.lpName, copy);
		}
		else
		{
			// The designer path falls back to a copy of the designer's variables when the run list
			// is empty, so the export never changes the list being edited.
			variableSetList = LPManager.lpVariableSetList_Run;

			//If no variable set is returned, then create one from original list.
			if (variableSetList.Count == 0)
				//** Send a copy of the variables, or will mix with the designer's variables **
				variableSetList = LPManager.CopyLPVariableSetList(LPManager.lpVariableSetList);

			lpName = DesignerParamsManager.lpName;
			lpLineSet = LPManager.LPLines;
		}

		//LPWorkerThread
		if (workerThreadInfo != null)
		{
			//Just in case... shouldn't be any left running
			workerThreadInfo.Dispose();
			// Any previous worker in this session is disposed first, because the session slot
			// holds only one.
			workerThreadInfo = null;
		}

		//------------------ Create Worker Thread Information Object ------------------//
		LPWorkerThreadParams workerThreadParams = new LPWorkerThreadParams(lpLineSet, variableSetList, lpName, canExecuteScripts: true, jsObjectName: "exp_runningLP");
		workerThreadInfo = new LPWorkerThreadInfo(workerThreadParams);
		
		//Start refreshing the page:
		JSRefresh();
	}

	/// <summary>
	/// onPreRender - give client browser some data:
	/// </summary>
	/// <param name="e"></param>
	protected override void OnPreRender(EventArgs e)
	{
		//Create the script, as if it were writing C#!
		StringBuilder JSCode = new StringBuilder();
		// Hands the client script the generated client IDs, which change with the naming
		// container, so the script can find the progress elements.
		JSCode.AppendLine(String.Format("exp_runningLP.spanDots_Id = '{0}';", spanDots.ClientID));
		JSCode.AppendLine(String.Format("exp_runningLP.divSteps_Id = '{0}';", divSteps.ClientID));
		JSCode.AppendLine(String.Format("exp_runningLP.spanPercent_Id = '{0}';", spanPercent.ClientID));
		JSCode.AppendLine(String.Format("exp_runningLP.processingDiv_Id = '{0}';", processingDiv.ClientID));

		ScriptManager.RegisterStartupScript(
				this, typeof(string), "EXP_clientIDs", JSCode.ToString(), true);

		base.OnPreRender(e);
	}

	/// <summary>
	/// Refreshes the page until GetFatalError returns a fatal error.
	/// Or until worker thread results are available.
	/// 
	/// Is able to throw exceptions.
	/// </summary>
	private void JSRefresh()
	{
		// Starts the polling loop: after 500 ms the client calls Refresh, which posts back through
		// RefreshTrigger. Each postback registers the next timeout, so the loop stops when a
		// postback doesn't register one.
		string scriptStr = "setTimeout(\"exp_runningLP.Refresh();\", 500);\r\n"; //☺:-)
		ScriptManager.RegisterStartupScript(RefreshTrigger, typeof(string), "EXP_postback", scriptStr, true);
	}

	/// <summary>
	/// JSActions
	/// </summary>
	/// <param name="javascript"></param>
	private void JSActions(string javascript)
	{
		// Shares the "EXP_postback" key with JSRefresh, so each postback registers at most one
		// script: the worker's actions followed by the next poll.
		javascript += "\r\nsetTimeout(\"exp_runningLP.Refresh();\", 500);\r\n"; //☺:-)
		ScriptManager.RegisterStartupScript(RefreshTrigger, typeof(string), "EXP_postback", javascript, true);
	}

	/// <summary>
	/// This method is called when LP Export has finished no matter what
	///  ☻ No need to differentiate result types (error/no error) nor lp types (designer/user process) ☻
	/// Or it is cancelled by the user.
	/// </summary>
	private void OnFinish()
	{
		//•Realize workerThreadInfo gets disposed and nullified by the time we go.

		//A full export was done: Erase any Error step(s)
		//★ Show results
		HistoryManager.EraseItem(0);

		// A missing copy flag counts as true, as in MyDataBind.
		if (Parameters.usedInUserProcess)
		{
			//Results
			Response.Redirect(LPResultUserProcess.GetRedirectAddress(Parameters.lpName, !Parameters.copy.HasValue || Parameters.copy.Value));
		}
		else
		{
			//Results
			Response.Redirect(LPResult.GetRedirectAddress(Parameters));
		}
	}


	/// <summary>
	/// The RefreshButton is toggled (hide-show) regularly: 
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	protected void RefreshTrigger_Click(object sender, EventArgs args)
	{
		// Polling order: new actions are sent first, a finished worker is handled next, then a
		// dead worker counts as cancelled, and otherwise the page simply polls again.
		try
		{
			if (workerThreadInfo != null)
			{
				string actions = workerThreadInfo.GetNewActions();
				if (actions != null)
				{
					//JavaScript handled
					JSActions(actions);
				}
				else if (!workerThreadInfo.IsBusy())
				{
					//Worker thread has finished

					//Bind export results, there may be partial results if fatal error: (normal end or error end)
					LPExportResultSet lpExportResultSet;

					//Is fatal error?
					MyError fatalError = workerThreadInfo.GetFatalError();
					// A fatal error replaces the results with one failure entry, and the message
					// also goes to the session's common log.
					if (fatalError != null)
					{
						//Add message to session's common Log
						CommonLog commonLog = new CommonLog();
						commonLog.AddMessage(fatalError.Print());

						List<CLPStepExportResult> lpStepExportResultSet = new List<CLPStepExportResult>();
						lpStepExportResultSet.Add(new CLPStepExportResult_Failure(null, null, fatalError.Print()));
						lpExportResultSet = new LPExportResultSet(lpStepExportResultSet);
					}
					else
						//No fatal error, get usual results
						lpExportResultSet = workerThreadInfo.GetResultSet();

					//Bind
					LPManager.LPExportResults = lpExportResultSet.lpExportResults;
					// The run variables are cleared so the next run starts from the designer list
					// again.
					LPManager.lpVariableSetList_Run = null;

					//•Nullify
					workerThreadInfo = null;

					//On finish:
					OnFinish();
				}
				else if (!workerThreadInfo.IsAlive())
				{
					//Cancelled by user

					//Equal to cancel event, do.
					try
					{
						// A thread that is no longer alive but not reported finished is handled as
						// a cancel, keeping the partial results with a cancel failure added.
						List<CLPStepExportResult> lpStepExportResults = workerThreadInfo.lpStepExportResultListSoFar;

						//Add a failure message
						lpStepExportResults.Add(new CLPStepExportResult_Failure(null, null, "Cancelled by user"));

						//Bind partial results
						LPManager.LPExportResults = lpStepExportResults;
						LPManager.lpVariableSetList_Run = null;

						//Dispose and null it
						workerThreadInfo.Dispose();
						workerThreadInfo = null;
					}
					catch (Exception ex)
					{
						// Returns before OnFinish, so the user stays on this page and sees the
						// alert.
						WebUtils.Alert(new MyError(ex).Print(), "errorOnCancel", CancelTrigger);
						return;
					}

					//On cancel finish:
					OnFinish();
				}
				else
				{
					//Other cases: doing usual processing or timeout until react to DOM busy state change
					//Refresh by JS to send new UpdatePanel callback request:
					JSRefresh();
				}
			} //workerThreadInfo != null
		}
		catch (Exception ex)
		{
			WebUtils.Alert(MyError.Print(ex), "errorRefresh", RefreshTrigger);
		}
	}

	/// <summary>
	/// Manage cancel event.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	protected void CancelTrigger_Click(object sender, EventArgs args)
	{
		// A cancel with no worker in session still goes to the results page.
		try
		{
			//@OnCancel to not lose lp status.
			if (workerThreadInfo != null)
			{
				//is busy or not, cancel:
				try
				{
					//Get partial results:
					List<CLPStepExportResult> lpStepExportResults = workerThreadInfo.lpStepExportResultListSoFar;

					//Add cancel failure
					lpStepExportResults.Add(new CLPStepExportResult_Failure(null, null, "Cancelled by user"));

					//Bind massive results:
					LPManager.LPExportResults = lpStepExportResults;
					LPManager.lpVariableSetList_Run = null;

					//Dispose and null it
					workerThreadInfo.Dispose();
					workerThreadInfo = null;
				}
				catch (Exception ex)
				{
					WebUtils.Alert(new MyError(ex).Print(), "errorOnCancel", CancelTrigger);
					return;
				}
			}

			//+NOT ERRORS
			OnFinish();
		}
		catch (Exception ex)
		{
			WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
		}
	}

	/// <summary>
	/// Access to worker thread object: created at this control, check class doc to see
	/// which methods are available, of special interest: GetContent to get results.
	/// </summary>
	private LPWorkerThreadInfo workerThreadInfo
	{
		get
		{
			// Stored in session so it survives between polling postbacks, which means one export
			// runs per session at a time.
			return Session[SKeys.EPExportResults_LPWorkerThreadInfo] as LPWorkerThreadInfo;
		}
		set
		{
			Session[SKeys.EPExportResults_LPWorkerThreadInfo] = value;
		}
	}



	/// <summary>
	/// Important part: do actual export given the parameters.
	/// </summary>
	public static void ActualExport(LPLineSet lpLineSet, List<LPVariableSet> lpVariableSetList,
		LPExportManager.OnLineExportedDelegate onLineExportedDelegate,
		LPExportManager.OnScriptDelegate onScriptDelegate,
		string lpName)
	{
		// No step callback, JS object or KPI parameter is used here; the results are written into
		// LPManager when the export finishes.
		LPExportManager lpExportManager = new LPExportManager(
			lpLineSet, lpVariableSetList, onLineExportedDelegate, onScriptDelegate, onLPStepExportResult: null, lpName: lpName, jsObjectName: null, lpForKpiParam: null);

		List<CLPStepExportResult> lpStepExportResults = lpExportManager.ActualExport();

		//Save
		LPManager.LPExportResults = lpStepExportResults;

		//Clean run variables
		LPManager.lpVariableSetList_Run = null;
	}

	public string GetMenuTitle()
	{
		string text = string.Empty;
		object resource = GetLocalResourceObject("MenuTitle");
		if (resource != null)
			text = resource.ToString();
		return text;
	}

	public object GetPageTitle()
	{
		return GetLocalResourceObject("PageTitle");
	}

}
}
