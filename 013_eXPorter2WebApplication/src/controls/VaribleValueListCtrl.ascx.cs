/*
 * Collects values for runtime variables and then continues. A MyDataBind overload finds the
 * variables in a user query formula, the current report or a list of LP variables. The found list
 * is cached per request, sorted and bound to a repeater. When nothing needs a value it moves
 * forward at once. Submit reads each item's VariableValue. In save-EP mode on a
 * VariableValueAssign page it fills the LP variables held by SaveEPCtrl and saves the EP.
 * Otherwise it sets the runtime variables and calls the host's goForward delegate. Cancel works
 * the same way in the other direction.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2Logic.report;
using eXPorter2Logic.variables;
using eXPorter2Logic.lp;
using eXPorter2Logic.sql;
using eXPorter2Utils;


namespace eXPorter2WebApplication.controls {
	public class VariableValueList : eXPorter2Controls.eControl {

		/// <summary>
		/// The host page sets these callbacks. They run only when the control is not in save-EP
		/// mode.
		/// </summary>
		public delegate void GoDelegate();
		public GoDelegate goForward = null;
		public GoDelegate goBackward = null;

		/// <summary>
		/// These setters replace the client-side onclick of the submit and cancel buttons.
		/// </summary>
		public string goForwardScript {
			set {
				ButtonSubmit.Attributes["onclick"] = value;
			}
		}

		public string goBackwardScript {
			set {
				ButtonCancel.Attributes["onclick"] = value;
			}
		}

		protected Label lblTitle;
		protected HtmlTableRow TRSaveEP1;
		protected Label Label1;
		protected Label LabelLPs;
		protected Label Label2;
		protected HtmlTableRow TRSaveEP2;
		protected Repeater RepeaterRuntimeVariables;
		protected Button ButtonCancel;
		protected Button ButtonSubmit;

		protected void Page_Load(object sender, EventArgs e) {
			ResourceHelper.AddLocalizedJavascript(this.Page, "~/controls/VariableValueListByHand.js");
			ResourceHelper.AddLocalizedJavascript(this.Page, "~/controls/VariableValueList.js");
			ResourceHelper.AddLocalizedJavascript(this.Page, "~/SimpleCalendarWidget.js");
			if (!IsPostBack) {
				Page.SetFocus(ButtonSubmit);
			}
		}

		/// <summary>
		/// Uses the same per-request cache as MyDataBind, so calling it first decides which list
		/// MyDataBind sees later.
		/// </summary>
		public bool HaveToDisplay(bool useTempCriterias) {
			return (OutputList(useTempCriterias).Count > 0);
		}

		/// <summary>
		/// All three OutputList overloads share one HttpContext.Items key, and those items last for
		/// one request. The first overload called in a request fills the cache, and later calls get
		/// that list whatever argument they pass.
		/// </summary>
		private List<RunVarValueDataItem> OutputList(CFormula formula) {
			List<RunVarValueDataItem> ret = this.Context.Items[CKeys.VariableValueList_OutputList] as List<RunVarValueDataItem>;
			if (ret == null) {
				ret = VariableSearch.FindRuntimeVariablesInUserQuery(formula, DesignerParamsManager.reportOwner);
				this.Context.Items[CKeys.VariableValueList_OutputList] = ret;
			}
			return (ret);
		}

		private List<RunVarValueDataItem> OutputList(List<LPVariable> lpVariables) {
			List<RunVarValueDataItem> ret = this.Context.Items[CKeys.VariableValueList_OutputList] as List<RunVarValueDataItem>;
			if (ret == null) {
				ret = VariableSearch.FindRuntimeVariablesInLPVariables(lpVariables);
				this.Context.Items[CKeys.VariableValueList_OutputList] = ret;
			}
			return (ret);
		}

		private List<RunVarValueDataItem> OutputList(bool useTempCriterias) {
			List<RunVarValueDataItem> ret = this.Context.Items[CKeys.VariableValueList_OutputList] as List<RunVarValueDataItem>;
			if (ret == null) {
				ret = VariableSearch.FindRuntimeVariablesInCurrentReport(useTempCriterias, false);
				this.Context.Items[CKeys.VariableValueList_OutputList] = ret;
			}
			return (ret);
		}

		private void ActualDataBind(List<RunVarValueDataItem> list) {
			list = ManagerVariables.SortVariables(list);
			this.RepeaterRuntimeVariables.DataSource = list;
			this.RepeaterRuntimeVariables.DataBind();
		}

		/// <summary>
		/// Sets the UsesUserQuery flag before binding. With no variables it calls GoForward at once
		/// and returns false.
		/// </summary>
		public bool MyDataBind(CFormula formula) {
			this.MyDataBindCommon();
			if (OutputList(formula).Count > 0) {
				HttpContext.Current.Items[WebLogic.oldWCKeys.UsesUserQuery] = true;
				ActualDataBind(OutputList(formula));
				return (true);
			} else {
				this.GoForward();
				return (false);
			}
		}

		public bool MyDataBind(bool useTempCriterias) {
			this.MyDataBindCommon();
			if (OutputList(useTempCriterias).Count > 0) {
				ActualDataBind(OutputList(useTempCriterias));
				return (true);
			} else {
				this.GoForward();
				return (false);
			}
		}

		/// <summary>
		/// The check is on the input list, not on the search result. Non-empty LP variables with no
		/// runtime variables still bind an empty repeater and return true.
		/// </summary>
		public bool MyDataBind(List<LPVariable> lpVariables) {
			this.MyDataBindCommon();
			if (lpVariables != null && lpVariables.Count > 0) {
				ActualDataBind(OutputList(lpVariables));
				return (true);
			} else {
				this.GoForward();
				return (false);
			}
		}

		/// <summary>
		/// The save-EP rows show only on a VariableValueAssign page with saveEP set. There the
		/// names from SaveEPCtrl.LastLPNames are HTML-encoded and appended, each followed by
		/// "&lt;br /&gt;". Otherwise both rows are hidden.
		/// </summary>
		private void MyDataBindCommon() {
			if (this.Page is VariableValueAssign && (this.Page as VariableValueAssign).Parameters.saveEP) {
				if (SaveEPCtrl.LastLPNames != null) {
					foreach (string lpName in SaveEPCtrl.LastLPNames) {
						LabelLPs.Text += HttpUtility.HtmlEncode(lpName) + "<br />";
					}
				}
			} else {
				TRSaveEP1.Visible = false;
				TRSaveEP2.Visible = false;
			}
		}

		/// <summary>
		/// If validation fails, nothing is read and the page stays. Each repeater item must hold
		/// its VariableValue at Controls[1], which depends on the item template's layout.
		/// </summary>
		protected void ButtonSubmit_Click(object sender, EventArgs e) {
			try {

				if (Page.IsValid) {
					bool saveEP = (this.Page is VariableValueAssign && (this.Page as VariableValueAssign).Parameters.saveEP);
					VariableValue variableValue;
					foreach (RepeaterItem item in RepeaterRuntimeVariables.Items) {
						variableValue = ((VariableValue)(item.Controls[1]));
						if (saveEP) {
							FetchVariableValue_SaveEP(variableValue);
						} else {
							FetchVariableValue(variableValue);
						}
					}
					GoForward();
				}

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// Updates only the first LP variable with the same runtime ID. Selected values take
		/// priority. Without them the single text value is converted by column type, so a Numeric
		/// "12.5" goes through SqlNumber.FromString. A null value leaves singleValue as it was.
		/// </summary>
		private void FetchVariableValue_SaveEP(VariableValue variableValue) {
			int idRunVar = variableValue.DataItem.IDVarRuntime;
			List<LPVariable> lpVariablesNeedingValues = SaveEPCtrl.LastLPVariablesNeedingValues;
			string varValue;
			foreach (LPVariable lpVar in lpVariablesNeedingValues) {
				if (lpVar.idRuntimeVariable == idRunVar) {
					lpVar.selectedValues = variableValue.GetSelectedValues();
					if (lpVar.selectedValues != null) {
						break;
					}
					varValue = variableValue.GetValue();
					if (varValue == null) {
						break;
					}
					SqlDataType sqlValue;
					if (lpVar.columnType == EColumnType.Numeric) {
						sqlValue = SqlNumber.FromString(varValue);
					} else if (lpVar.columnType == EColumnType.Date) {
						sqlValue = SqlDate.FromString(varValue);
					} else {
						sqlValue = new SqlText(varValue);
					}
					lpVar.singleValue = sqlValue;
					break;
				}
			}
		}

		/// <summary>
		/// Unlike the save-EP path, this clears the single value before setting it. An empty input
		/// therefore leaves the variable with no value. The single value applies only to
		/// CVariableRuntime_Values variables and only when no multiple values were selected.
		/// </summary>
		private void FetchVariableValue(VariableValue variableValue) {
			int idRunVar = variableValue.DataItem.IDVarRuntime;
			CVariableRuntime runVar = ManagerVariables.GetRuntimeVar(idRunVar);
			runVar.SelectedValues = variableValue.GetSelectedValues();
			runVar.ManyValues = variableValue.DataItem.ManyValues;
			if (runVar.SelectedValues == null) {
				CVariableRuntime_Values runVarV = runVar as CVariableRuntime_Values;
				if (runVarV != null) {
					runVarV.SetValue(null);
					string varValue = variableValue.GetValue();
					if (varValue != null) {
						SqlDataType sqlValue;
						if (runVar.ColumnType == EColumnType.Numeric) {
							sqlValue = SqlNumber.FromString(varValue);
						} else if (runVar.ColumnType == EColumnType.Date) {
							sqlValue = SqlDate.FromString(varValue);
						} else {
							sqlValue = new SqlText(varValue);
						}
						runVarV.SetValue(sqlValue);
					}
				}
			}
		}

		protected void ButtonCancel_Click(object sender, EventArgs e) {
			try {

				GoBackward();

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// In save-EP mode it saves by step index when one is given, otherwise under the current
		/// report name. A save error shows an alert and the page stays. A report update result
		/// leads to the dependency page. A plain success reopens the saved EP.
		/// </summary>
		private void GoForward() {
			VariableValueAssignParams p = null;
			if (this.Page is VariableValueAssign) {
				p = (this.Page as VariableValueAssign).Parameters;
			}
			if (p != null && p.saveEP) {
				SaveResult res;
				string reportName;
				if (p.index.HasValue) {
					res = SaveEPCtrl.Save(p.index.Value, out reportName);
				} else {
					reportName = DesignerParamsManager.reportName;
					res = SaveEPCtrl.Save(reportName, reportName, null, false);
				}
				if (res.errorMsg != null) {
					WebUtils.Alert(res.errorMsg, "error", this);
				} else if (res.reportUpdateResult != null) {
					WebLogic.HistoryManager.Redirect(SaveReportDep.GetRedirectAddress((EPDesignerParams)p, false));
				} else {
					OpenEPCtrl.ActualOpenEP(reportName, DesignerParamsManager.dictName);
				}
			} else if (goForward != null) goForward();
		}

		/// <summary>
		/// The special back path needs save-EP mode and an index. It records the cancel in history,
		/// then redirects and ends the response. Any other case uses the goBackward delegate if one
		/// is set.
		/// </summary>
		private void GoBackward() {
			VariableValueAssignParams p = null;
			if (this.Page is VariableValueAssign) {
				p = (this.Page as VariableValueAssign).Parameters;
			}
			if (p != null && p.saveEP && p.index.HasValue) {
				WebLogic.HistoryManager.OnCancelButtonClick();
				Response.Redirect(SaveEP.GetRedirectAddressBackFromVarValueAssign(p, p.index.Value), true);
			} else if (goBackward != null) goBackward();
		}

	}

}
