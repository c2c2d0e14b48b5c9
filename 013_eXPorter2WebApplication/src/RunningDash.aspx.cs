/*
 * Runs a dashboard's related LPs one after another on a worker thread, shows their progress, and
 * then returns to the dashboard. MyDataBind starts the LP at a given index, using the variable
 * sets stored in session under the dashboard's parameter index. Client script then clicks
 * RefreshTrigger every half second. Each click forwards new progress actions, collects a finished
 * result and starts the next index, or handles a stopped thread. The worker and the variable-set
 * lists live in session because each postback builds a new control instance.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class RunningDashCtrl : eXPorter2Controls.eControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			// Only dashboard designers or dashboard users may run a dashboard; anyone else, or no
			// user at all, goes to the login page.
			if(Current.user == null || (!Current.user.IsDashboardDesigner && !Current.user.IsDashboardUser))
			{
				Response.Redirect(Login.GetRedirectAddress());
				return;
			}

			if(Parameters == null)
				HistoryManager.Redirect(Dashboard.GetRedirectAddress(), true);

			if(!IsPostBack)
				MyDataBind(0);
		}



		//////////////////////////////////////////////////////////////////
		//	DataBind
		//////////////////////////////////////////////////////////////////
		private RunningDashParams Parameters { get { return ((RunningDash)Page).Parameters; } }

		/// <summary>
		/// Session-backed map from a parameter index to its variable-set list; a read with nothing
		/// stored creates, stores and returns an empty map, so callers never get null.
		/// </summary>
		private static Dictionary<int, List<LPVariableSet>> DictOfLPVariableSetLists 
		{
			get 
			{ 
				var dict = System.Web.HttpContext.Current.Session[SKeys.DashRun_DictOfLPVariableSetLists] as Dictionary<int, List<LPVariableSet>>;
				if(dict == null)
				{
					dict = new Dictionary<int, List<LPVariableSet>>();
					DictOfLPVariableSetLists = dict;
				}
				return dict;
			}
			set { System.Web.HttpContext.Current.Session[SKeys.DashRun_DictOfLPVariableSetLists] = value; }
		}

		/// <summary>
		/// Setting null drops the whole map, and the next read creates a fresh empty one.
		/// </summary>
		public static void Clear()
		{
			DictOfLPVariableSetLists = null;
		}

		private static List<LPVariableSet> GetLPVariableSetList(int index)
		{
			var dict = DictOfLPVariableSetLists;
			if(dict.ContainsKey(index))
				return dict[index];
			else
				return null;
		}

		public static void SetLPVariableSetList(List<LPVariableSet> lpVariableSetList, int index)
		{
			var dict = DictOfLPVariableSetLists;
			dict[index] = lpVariableSetList;
		}

		private void MyDataBind(int relatedLPIndex)
		{
			LiteralExporting.Text = GetGlobalResourceObject("WebResources", "ExportingData") as string;

			// Null when no list was stored for this index; the LP then runs with an empty
			// variable-set list.
			var lpVariableSetList = GetLPVariableSetList(Parameters.index);
			var options = DashboardDetailsCtrl.LoadDashboardOptions(Parameters.dash);
			DashboardParamsManager.dashboardOwner = options.owner;
			DashboardParamsManager.maintainSeparateInstances = options.separateInstances;

			// An index outside the related-LP list, or a null or empty list, means there is
			// nothing left to run.
			if(options.relatedLPs != null && options.relatedLPs.Count > 0 && relatedLPIndex >= 0 && relatedLPIndex < options.relatedLPs.Count)
			{
				var lpName = options.relatedLPs[relatedLPIndex];
				var lpLineSet = LPManager.OpenLP(lpName, true);

				var lpVariableSetList_relevant = new List<LPVariableSet>();
				if(lpVariableSetList != null)
				{
					foreach(var lpVariableSet in lpVariableSetList)
					{
						if(lpVariableSet.lpName == lpName)
							lpVariableSetList_relevant.Add(lpVariableSet);
					}
				}
				// A worker left from an earlier run is disposed before a new one replaces it in
				// session.
				if(this.workerThreadInfo != null)
				{
					this.workerThreadInfo.Dispose();
					this.workerThreadInfo = null;
				}
				var workerThreadParams = new LPWorkerThreadParams(lpLineSet, lpVariableSetList_relevant, lpName, false, "exp_runningDash", relatedLPIndex);
				this.workerThreadInfo = new LPWorkerThreadInfo(workerThreadParams);
				// The message is escaped once for AddLine's quoted argument and again because the
				// whole call sits inside setTimeout's quoted string; with three related LPs, index
				// 0 shows "Executing LP 1/3: name".
				var actions = "setTimeout('" 
					+ Common.EscapeValueForJavascript(
						string.Format("exp_runningDash.AddLine('{0}');", Common.EscapeValueForJavascript(string.Format("Executing LP {0}/{1}: {2}", relatedLPIndex+1, options.relatedLPs.Count, lpName)))
						)
					+ "', 500);";
				JSActions(actions);
			}
			else
				OnFinish();
		}


		private void JSRefresh()
		{
			string javascript = "setTimeout(\"exp_runningDash.Refresh();\", 500);\r\n";
			
			System.Web.UI.ScriptManager.RegisterStartupScript(RefreshTrigger, typeof(string), "EXP_postback", javascript, true);
		}

		private void JSActions(string javascript)
		{
			javascript += 
				"\r\n" +
				"setTimeout(\"exp_runningDash.Refresh();\", 500);\r\n";

			System.Web.UI.ScriptManager.RegisterStartupScript(RefreshTrigger, typeof(string), "EXP_postback", javascript, true);
		}


		private void OnFinish()
		{
			HistoryManager.EraseItem(0);
			Response.Redirect(Dashboard.GetRedirectAddress(Parameters));
		}


		//////////////////////////////////////////////////////////////////
		//	CONTROLS
		//////////////////////////////////////////////////////////////////
		protected void RefreshTrigger_Click(object sender, EventArgs args)
		{
			try
			{
				if(this.workerThreadInfo != null)
				{
					// Pending actions are forwarded before the finished state is checked, so
					// progress lines already produced reach the page before the next LP starts.
					string newActions = this.workerThreadInfo.GetNewActions();
					if(newActions != null)
						JSActions(newActions);
					else if(this.workerThreadInfo.IsBusy() == false)
					{
						LPExportResultSet resultSet;
						var fatalError = this.workerThreadInfo.GetFatalError();
						// A fatal error becomes a one-entry result set holding a single failure,
						// so the steps below treat it like any other result.
						if(fatalError != null)
						{
							var commonLog = new CommonLog();
							commonLog.AddMessage(fatalError.Print());
							resultSet = new LPExportResultSet(new List<CLPStepExportResult>
								{
									new CLPStepExportResult_Failure(null, null, fatalError.Print())
								});
						}
						else
							resultSet = this.workerThreadInfo.GetResultSet();
						LPManager.LPExportResults = resultSet.lpExportResults;
						LPManager.lpVariableSetList_Run = null;

						var relatedLPIndex = this.workerThreadInfo.workerThreadParams.relatedLPIndex;
						this.workerThreadInfo = null;
						// After the last LP the incremented index is out of range, so MyDataBind
						// calls OnFinish; a worker without an index schedules nothing further.
						if(relatedLPIndex.HasValue)
						{
							relatedLPIndex++;
							MyDataBind(relatedLPIndex.Value);
						}
					}
					else if(this.workerThreadInfo.IsAlive() == false)
					{
						try
						{
							var lpSER = this.workerThreadInfo.lpStepExportResultListSoFar;
							lpSER.Add(new CLPStepExportResult_Failure(null, null, "Cancelled by user"));
							LPManager.LPExportResults = lpSER;
							LPManager.lpVariableSetList_Run = null;

							this.workerThreadInfo.Dispose();
							this.workerThreadInfo = null;
						}
						catch(Exception exc)
						{
							WebUtils.Alert(new MyError(exc).Print(), "errorOnCancel", CancelTrigger);
							return;
						}

						OnFinish();
					}
					else
						JSRefresh();
				}
			}
			catch(Exception exc)
			{
				WebUtils.Alert(MyError.Print(exc), "errorRefresh", RefreshTrigger);
			}
		}
		/// <summary>
		/// Stores the partial results with a cancellation failure and disposes the worker. If that
		/// throws, the error is shown and the page stays. Otherwise it redirects to the dashboard,
		/// even when no worker exists.
		/// </summary>
		protected void CancelTrigger_Click(object sender, EventArgs args)
		{
			try
			{
				if(this.workerThreadInfo != null)
				{
					try
					{
						var lpSER = this.workerThreadInfo.lpStepExportResultListSoFar;
						lpSER.Add(new CLPStepExportResult_Failure(null, null, "Cancelled by user"));
						LPManager.LPExportResults = lpSER;
						LPManager.lpVariableSetList_Run = null;

						this.workerThreadInfo.Dispose();
						this.workerThreadInfo = null;
					}
					catch(Exception exc)
					{
						WebUtils.Alert(new MyError(exc).Print(), "errorOnCancel", CancelTrigger);
						return;
					}
				}

				OnFinish();
			}
			catch(Exception exc)
			{
				WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
			}
		}



		//////////////////////////////////////////////////////////////////
		//	OTHER
		//////////////////////////////////////////////////////////////////
		// Thread Info
		private LPWorkerThreadInfo workerThreadInfo
		{
			// Kept in session so the worker survives between the polling postbacks.
			get { return Session[SKeys.EPExportResults_LPWorkerThreadInfo] as LPWorkerThreadInfo; }
			set { Session[SKeys.EPExportResults_LPWorkerThreadInfo] = value; }
		}



		/// <summary>
		/// Passes the client IDs of the progress elements to the exp_runningDash script, which
		/// updates them while polling.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			var sb = new StringBuilder();
			sb.AppendLine(string.Format("exp_runningDash.spanDots_Id = '{0}';", spanDots.ClientID));
			sb.AppendLine(string.Format("exp_runningDash.divSteps_Id = '{0}';", divSteps.ClientID));
			sb.AppendLine(string.Format("exp_runningDash.spanPercent_Id = '{0}';", spanPercent.ClientID));
			sb.AppendLine(string.Format("exp_runningDash.processingDiv_Id = '{0}';", processingDiv.ClientID));
			System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_clientIDs", sb.ToString(), true);

			base.OnPreRender(e);
		}



		public string GetMenuTitle()
		{
			var title = string.Empty;
			var titleAsObj = GetLocalResourceObject("MenuTitle");
			if(titleAsObj != null)
				title = titleAsObj.ToString();
			return title;
		}
		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
	}
}
