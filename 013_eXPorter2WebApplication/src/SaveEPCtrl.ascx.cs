#region Directives

using System.Collections.Generic;
using System.Text;
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Utils;
using System.Data;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataSets;
using System.Linq;
using eXPorter2DataRepo.models;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.variables;
using eXPorter2Logic.report;
using eXPorter2Logic.sql;
using eXPorter2WebApplication.controls;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.lp;
using LPVariable = eXPorter2Logic.lp.LPVariable;

#endregion

namespace eXPorter2WebApplication
{
	public class SaveEPCtrl: eXPorter2Controls.eControl
	{
		#region ASP controls

		protected HiddenField HiddenFieldTabIndex;
		protected System.Web.UI.HtmlControls.HtmlTable TableMain;
		protected Panel pnlProperty;
		protected Label lblTitle1;
		protected Label lblEPName;
		protected global::eXPorter2Controls.eTextBox TextBoxEPName;
		protected RequiredFieldValidator RequiredFieldValidatorName;
		protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderName;
		protected RegularExpressionValidator RegularExpressionValidatorName;
		protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderRegexName;
		protected CustomValidator CustomValidatorExport;
		protected Label lblReportType;
		protected global::eXPorter2Controls.eDropDownList ddlEPType;
		protected LinkButton ButtonEPTypes;
		protected CheckBox CheckBoxAllowModify;
		protected AjaxControlToolkit.TabContainer TabContainer1;
		protected AjaxControlToolkit.TabPanel TabExcel;
		protected UpdatePanel UpdatePanelExcel;
		protected SaveEP_Excel SaveEP_Excel1;
		protected AjaxControlToolkit.TabPanel TabAccess;
		protected UpdatePanel UpdatePanelAccess;
		protected SaveEP_Access SaveEP_Access1;
		protected AjaxControlToolkit.TabPanel TabXml;
		protected SaveEP_Xml SaveEP_Xml1;
		protected AjaxControlToolkit.TabPanel TabHtml;
		protected SaveEP_Html SaveEP_Html1;
		protected AjaxControlToolkit.TabPanel TabTxtCsv;
		protected SaveEP_TextCsv SaveEP_TextCsv1;
		protected AjaxControlToolkit.TabPanel TabSqlServer;
		protected UpdatePanel UpdatePanelSqlServer;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax_sqlServer;
		protected System.Web.UI.HtmlControls.HtmlInputButton SqlServerTrigger;
		protected SaveEP_SqlServer SaveEP_SqlServer1;
		protected System.Web.UI.UpdateProgress UpdateProgressSqlServer;
		protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;
		protected AjaxControlToolkit.TabPanel TabDrilldowns;
		protected CheckBox chkUsableInDrilldown;
		protected LinkButton LinkButtonShowDrilldowns;
		protected AjaxControlToolkit.TabPanel TabScorecards;
		protected CheckBox chkUsableInScoreards;
		protected RadioButton rbDaily;
		protected RadioButton rbWeekly;
		protected RadioButton rbMonthly;
		protected AjaxControlToolkit.TabPanel TabDescription;
		protected TextBox TextBoxDescription;
		protected AjaxControlToolkit.TabPanel TabOptions;
		protected Panel PanelOptions;
		protected CheckBox chkReplaceNullColumns;
		protected CheckBox chkTrimColumns;
		protected CheckBox chkCriteriasCI;
		protected CheckBox chkTrimCriterias;
		protected CheckBox chkIsHiddenFromMediumUsers;
		protected Label LabelDateTimeFormat;
		protected TextBox txtDateTimeFormat;
		protected LinkButton LinkButtonTestDateTimeFormat;
		protected Label LabelDateTimeInfo;
		protected LinkButton LinkButtonCopy;
		protected LinkButton LinkButtonShowLPs;
		protected UpdatePanel UpdatePanel1;
		protected Button ButtonCancel;
		protected Button ButtonDelete;
		protected Button ButtonOK;
		protected CustomValidator CustomValidatorNameTaken;
		protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderNameTaken;
		protected AjaxControlToolkit.ConfirmButtonExtender ButtonDeleteConfirm;
		protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
		protected Panel PanelConfirm;
		protected Panel PanelDrag;
		protected Panel PanelConfirmBody;
		protected Label LabelConfirmDelete;
		protected Button ButtonConfirmCancel;
		protected Button ButtonConfirmOK;
		protected System.Web.UI.UpdateProgress UpdateProgress1;
		protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
		protected UpdatePanel UpdatePanelDateTimeFormatTest;
		protected System.Web.UI.HtmlControls.HtmlInputButton testDateTimeFormatTrigger;
		protected Label Label1234;
		protected EPFileCopyVarGrid EPFileCopyVarGrid1;
		protected Label lblVariablesUrl;

		#endregion

		#region Page_Load

		// ------------------------
		// Page_Load
		// ------------------------

		protected void Page_Load(object sender, EventArgs e)
		{
			// Without parameters the page cannot work. The redirect's true argument presumably
			// ends the response, so the code below does not run.
			if (Parameters == null)
			{
				HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
			}

			ResourceHelper.AddLocalizedJavascript(this.Page, "~/designer/SaveEP.js");

			if (IsPostBack == false)
			{
				Translate();

				if (DesignerParamsManager.reportType == EReport.EP && Parameters.epProperties == true)
				{
					// ---------- Let the user delete the EP

					ButtonDelete.Visible = true;

					LabelConfirmDelete.Text = String.Format("Are you sure you want to delete EP <b>{0}</b>?", DesignerParamsManager.reportName);
				}

				if (DesignerParamsManager.reportType == EReport.EP && Parameters.epProperties == true)
				{
					// ---------- Show warning if this is another user's report

					TextBoxEPName.Text = DesignerParamsManager.reportName;

					if (Current.user.UserName != DesignerParamsManager.reportOwner && DesignerParamsManager.reportOwner != null)
					{
						LinkButtonCopy.Visible = true;
					}
				}

				// ---------- Filling the controls

				MyDataBind();

				this.Page.SetFocus(TextBoxEPName);
			}
		}

		private SaveEPParams Parameters
		{
			get
			{ return ((SaveEP)this.Page).Parameters; }
		}

		/// <summary>
		/// Translates controls, e.g. tab page titles
		/// </summary>
		private void Translate()
		{
			TabSqlServer.HeaderText = GetLocalResourceObject("TabSqlServer") as string;
			TabDescription.HeaderText = GetLocalResourceObject("Description") as string;
			TabOptions.HeaderText = GetLocalResourceObject("TabOptions") as string;
		}

		#endregion
		#region Properties

		#region Export options

		public static EPExportOptions ExportOptions
		{
			get
			{
				if (DesignerParamsManager.reportType == EReport.EP)
				{
					// ============ EP

					return CExportReportManager.GetEPExportOptions();
				}
				else
				{
					// ============ BASIC OR REPORTING SERVICES

					TrimCaseSettings trimCaseSettings = Current.user.GetSettings().trimCaseSettings;
					EPExportOptions epExportOptions = new EPExportOptions(trimCaseSettings);

					if (DesignerParamsManager.reportType == EReport.BASIC)
					{
						// ---------- Basic: Attempt to get the values from the database

						ReportExportOptions reportExportOptions = CExportReportManager.GetReportExportOptions(Current.user.GetSettings());

						if (reportExportOptions != null)
						{
							epExportOptions.CopyFrom(reportExportOptions);
						}
					}

					// ---------- Set default values

					epExportOptions.excelOptions = CExportReportManager.DefaultExcelExportOptions;
					epExportOptions.excelOptions.destFolder = CExportReportManager.DisplayTextToRelativeDir(CExportReportManager.GenerateDisplayFolder(null));

					// ---------- Return

					return epExportOptions;
				}
			}
		}

		#endregion
		#region Export Options from session

		/// <summary>
		/// Attempt to get the export options saved in the session
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private static EPExportOptions GetExportOptionsFromSession(int index)
		{
			HttpSessionState session = HttpContext.Current.Session;

			Dictionary<int, EPExportOptions> dict = session[oldWSKeys.EP_TempSaveEPDict] as Dictionary<int, EPExportOptions>;

			if (dict != null && dict.ContainsKey(index))
			{
				return dict[index];
			}

			return null;
		}

		/// <summary>
		/// Saves Export options in the session
		/// </summary>
		/// <param name="index"></param>
		private static void SetExportOptionsToSession(int index, EPExportOptions exportOptions)
		{
			HttpSessionState session = HttpContext.Current.Session;

			Dictionary<int, EPExportOptions> dict = session[oldWSKeys.EP_TempSaveEPDict] as Dictionary<int, EPExportOptions>;

			if (dict == null)
			{
				dict = new Dictionary<int, EPExportOptions>();
				session[oldWSKeys.EP_TempSaveEPDict] = dict;
			}

			dict[index] = exportOptions;
		}
		private void ClearSessionExportOptions()
		{
			Session[oldWSKeys.EP_TempSaveEPDict] = null;
		}

		#endregion
		#region LocalExportOptions

		/// <summary>
		/// Get export options for the current control. This method attempts
		/// to get the export options from the session, if an index is passed
		/// by query string and it exists in the session. If this is not the
		/// case, the default ExportOptions property is returned
		/// </summary>
		private EPExportOptions LocalExportOptions
		{
			// An index in the query string means the user is returning from a sub-page. The stored
			// snapshot then takes precedence over database or default options. A stale index falls
			// back to the defaults.
			get
			{
				// ---------- Check if there's an index in the querystring

				if (Parameters.index.HasValue == true)
				{
					// ---------- Attempt to get the export options from the session

					EPExportOptions exportOptions = GetExportOptionsFromSession(Parameters.index.Value);

					if (exportOptions != null)
					{
						return exportOptions;
					}
				}

				// ---------- Return

				return ExportOptions;
			}
		}

		#endregion
		#region ExcelOptionsForPreview
		// ------------------
		// ExcelOptionsForPreview
		// ------------------

		public static EPExcelExportOptions ExcelOptionsForPreview
		{
			get
			{ 
				// ---------- Basic properties

				EPExcelExportOptions excelOptions = ExportOptions.excelOptions;
				if (excelOptions == null)
				{
					// Used only when the options have no Excel part: defaults are used in test
					// replace mode. The same object then gets usedInPreview set.
					excelOptions = CExportReportManager.DefaultExcelExportOptions;
					excelOptions.replace = EExcelReplace.test;
				}

				// ---------- Used in preview

				excelOptions.usedInPreview = true;

				// ---------- Return

				return excelOptions; 
			}
		}

		#endregion

		#endregion
		#region Methods

		#region Data binding
		// ------------------
		// MyDataBind
		// ------------------

		private void MyDataBind()
		{
			// ---------- Retrieve the export options

			EPExportOptions epExportOptions = LocalExportOptions;

			// ---------- Data bind the tabs

			SaveEP_Excel1.MyDataBind(epExportOptions.excelOptions);
			SaveEP_Access1.MyDataBind(epExportOptions.accessOptions);
			SaveEP_Xml1.MyDataBind(epExportOptions.xmlOptions);
			SaveEP_Html1.MyDataBind(epExportOptions.htmlOptions);

			SaveEP_TextCsv1.MyDataBind(epExportOptions.textOptions, epExportOptions.csvOptions);

			// ---------- Get the description and type

			if (epExportOptions.epName == null && Parameters.index.HasValue == false && Parameters.epProperties == true)
			{
				// ---------- this is a new EP

				TextBoxEPName.Text = DesignerParamsManager.reportName;
			}
			else
			{
				TextBoxEPName.Text = epExportOptions.epName;
			}

			TextBoxDescription.Text = epExportOptions.description;
			CheckBoxAllowModify.Checked = epExportOptions.allowModify;

			chkReplaceNullColumns.Checked = epExportOptions.trimCaseSettings.replaceNullColumns;
			chkTrimColumns.Checked = epExportOptions.trimCaseSettings.trimColumns;
			chkCriteriasCI.Checked = epExportOptions.trimCaseSettings.criteriasCI;
			chkTrimCriterias.Checked = epExportOptions.trimCaseSettings.trimCriterias;

			txtDateTimeFormat.Text = epExportOptions.dateTimeFormat;

			chkUsableInDrilldown.Checked = epExportOptions.usableInDrilldown;
			chkIsHiddenFromMediumUsers.Checked = epExportOptions.isHiddenFromMediumUsers;

			if (epExportOptions.simpleTimePeriod != ESimpleTimePeriod.no)
			{
				chkUsableInScoreards.Checked = true;

				rbDaily.Checked = epExportOptions.simpleTimePeriod == ESimpleTimePeriod.dailies;
				rbWeekly.Checked = epExportOptions.simpleTimePeriod == ESimpleTimePeriod.weeklies;
				rbMonthly.Checked = epExportOptions.simpleTimePeriod == ESimpleTimePeriod.monthlies;
			}

			// ---------- Fill the epType combo

			ds1.EPTypeDataTable epTypes = CManagerEPTypes.GetEPTypes();

			ddlEPType.DataSource = epTypes;
			ddlEPType.DataTextField = epTypes.EPTypeNameColumn.ColumnName;
			ddlEPType.DataValueField = epTypes.EPTypeNameColumn.ColumnName;
			ddlEPType.DataBind();

			if (epExportOptions.epType != null)
			{
				// This throws if the stored type is no longer in the list, for example after the
				// type was deleted elsewhere.
				ddlEPType.SelectedValue = epExportOptions.epType;
			}

			// ---------- Select the correct tab

			switch (epExportOptions.currentExportType)
			{
				case EPExportOptions.EExportType.excel:
					TabContainer1.ActiveTabIndex = 0;
					break;

				case EPExportOptions.EExportType.access:
					TabContainer1.ActiveTabIndex = 1;
					break;

				case EPExportOptions.EExportType.xml:
					TabContainer1.ActiveTabIndex = 2;
					break;

				case EPExportOptions.EExportType.html:
					TabContainer1.ActiveTabIndex = 3;
					break;

				// Text and CSV share one tab. OnPageLeave maps that tab back to text, so a CSV
				// choice comes back as text after a round trip.
				case EPExportOptions.EExportType.text:
				case EPExportOptions.EExportType.csv:
					TabContainer1.ActiveTabIndex = 4;
					break;

				case EPExportOptions.EExportType.sqlServer:
					TabContainer1.ActiveTabIndex = 5;
					break;

                case EPExportOptions.EExportType.nano:
                    TabContainer1.ActiveTabIndex = 6;
                    break;
			}

			LinkButtonShowLPs.Visible = DesignerParamsManager.reportType == EReport.EP;
			LinkButtonShowDrilldowns.Visible = DesignerParamsManager.reportType == EReport.EP && epExportOptions.usableInDrilldown;

			lblVariablesUrl.Text = JsonEPFileCopyVars.GetUrl();

            MyDataBind_KPILPs();
        }

        private void MyDataBind_KPILPs()
        {
			// ======== Obtain default SimpleTimePeriods
			RepoBasic repo = new RepoBasic();
			// Only the first Settings row is used, and it provides the default daily, weekly and
			// monthly definitions.
			Setting setting = repo.db.Settings.FirstOrDefault();
			if (setting == null)
			{
				throw new Exception("Settings database table is empty.");
			}
			KpiLPDailyDef dailyDef = setting.KpiLPDailyDef;
			KpiLPWeeklyDef weeklyDef = setting.KpiLPWeeklyDef;
			KpiLPMonthlyDef monthlyDef = setting.KpiLPMonthlyDef;

            // ======== Fetch [possibly different] definitions from KPI LP
            if (DesignerParamsManager.reportType == EReport.EP)
            {
				EP ep = repo.db.EPs.SingleOrDefault(e => e.EPName == DesignerParamsManager.reportName && e.Report.DictName == DesignerParamsManager.dictName);
                if (ep == null)
                {
                    throw new Exception("EP not found.");
                }
                // The EP is not yet in the database on first load, so SingleOrDefault throws if
                // the name occurs twice in a dictionary.
                if (ep.SimpleTimePeriod != (Int32)ESimpleTimePeriod.no)
                {
                    LP lp = ep.GetCurSystemLP();
                    if (lp == null)
                    {
                        throw new Exception("EP is not in any KPI LP.");
                    }
                    // Only the first definition found replaces a default, checked daily, then
                    // weekly, then monthly. The other two labels keep the global defaults.
                    KpiLPDailyDef dailyDefInLP = lp.KpiLPDailyDefs.FirstOrDefault();
                    if (dailyDefInLP != null)
                    {
                        dailyDef = dailyDefInLP;
                    }
                    else
                    {
                        KpiLPWeeklyDef weeklyDefInLP = lp.KpiLPWeeklyDefs.FirstOrDefault();
                        if (weeklyDefInLP != null)
                        {
                            weeklyDef = weeklyDefInLP;
                        }
                        else
                        {
                            KpiLPMonthlyDef monthlyDefInLP = lp.KpiLPMonthlyDefs.FirstOrDefault();
                            if (monthlyDefInLP != null)
                            {
                                monthlyDef = monthlyDefInLP;
                            }
                        }
                    }
                }
            }

			// ======== Setting text (don't save anything to form)
			rbDaily.Text += String.Format(" ({0})", eXPorter2Logic.kpiLP.KpiLPDailyDefFVM.GetDisplayName(dailyDef));
			rbWeekly.Text += String.Format(" ({0})", eXPorter2Logic.kpiLP.KpiLPWeeklyDefFVM.GetDisplayName(weeklyDef));
			rbMonthly.Text += String.Format(" ({0})", eXPorter2Logic.kpiLP.KpiLPMonthlyDefFVM.GetDisplayName(monthlyDef));				
        }

		#endregion

		// ------------------
		// SqlServerTrigger_Click
		// ------------------

		protected void SqlServerTrigger_Click(object sender, EventArgs args)
		{
			try
			{
				// ---------- Call the tab's visible property

				SaveEP_SqlServer1.Visible = true;

				// ---------- Databind

				SaveEP_SqlServer1.MyDataBind(LocalExportOptions.sqlServerOptions);
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		// ------------------
		// CustomValidator1_ServerValidate
		// ------------------

		protected void CustomValidator1_ServerValidate(
			object source,
			ServerValidateEventArgs args)
		{
			string epName = args.Value.Trim();

			if (DesignerParamsManager.reportType == EReport.EP)
			{
				// ======== Keeping the EP's current name is valid

				if (Parameters.epProperties || DesignerParamsManager.reportName.ToLower() == epName.ToLower())
				{
					if (DesignerParamsManager.reportName.ToLower() == epName.ToLower())
					{
						args.IsValid = true;
						return;
					}
				}
			}

			// ---------- Get the list of EPs

			dsViewReport.ViewEPListDataTable epTable = CManagerReport.GetWholeEPList();

			// ---------- Check if the EP name is already taken

			int count = epTable.Select(String.Format("{0}='{1}' AND {2}='{3}'",
				epTable.DictNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(DesignerParamsManager.dictName),
				epTable.EPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(epName))).Length;

			args.IsValid = (count == 0);
		}

		public static readonly string errNoColumns = "Select some columns before saving the EP.";
		public static readonly string errUnjoinedTables = "There are still unjoined tables. Correct this before saving the EP.";
		public static readonly string errSqlGenError = "There was an error generating SQL.";

		/// <summary>
		/// Gets a new EPExportOptions assembled from the form
		/// </summary>
		/// <returns></returns>
		private EPExportOptions GetOptions()
		{
			// ---------- Gather the tab contents

			EPExcelExportOptions epExcelExportOptions = SaveEP_Excel1.GatherData();
			EPAccessExportOptions epAccessExportOptions = SaveEP_Access1.GatherData();
			EPXmlExportOptions epXmlExportOptions = SaveEP_Xml1.GatherData();
			EPHtmlExportOptions epHtmlExportOptions = SaveEP_Html1.GatherData();
			EPTextExportOptions epTextExportOptions = SaveEP_TextCsv1.GatherData_Text();
			EPCsvExportOptions epCsvExportOptions = SaveEP_TextCsv1.GatherData_Csv();

			EPSqlServerExportOptions epSqlServerExportOptions;

			// Only retrieve server export options if some export has occurred

			if (SaveEP_SqlServer1.DataWasBound)
			{
				epSqlServerExportOptions = SaveEP_SqlServer1.GatherData();
			}
			else
			{
				// Not null only if some SQL server export options exist

				epSqlServerExportOptions = LocalExportOptions.sqlServerOptions;
			}

			string epName = TextBoxEPName.Text.Trim();
			string description = TextBoxDescription.Text;

			// SelectedIndex is -1 when the list has no EP types, and the type is then null.
			string epType = ddlEPType.SelectedIndex >= 0 ? ddlEPType.SelectedValue : null;
			bool allowModify = CheckBoxAllowModify.Checked;

			bool replaceNullColumns = chkReplaceNullColumns.Checked;
			bool trimColumns = chkTrimColumns.Checked;
			bool criteriasCI = chkCriteriasCI.Checked;
			bool trimCriterias = chkTrimCriterias.Checked;

			string dateTimeFormat = txtDateTimeFormat.Text;

			bool usableInDrilldown = chkUsableInDrilldown.Checked;
			bool isHiddenFromMediumUsers = chkIsHiddenFromMediumUsers.Checked;

			ESimpleTimePeriod epSimpleTimePeriod = ESimpleTimePeriod.no;
			if (chkUsableInScoreards.Checked)
			{
				if (rbDaily.Checked)
				{
					epSimpleTimePeriod = ESimpleTimePeriod.dailies;
				}
				else if (rbWeekly.Checked)
				{
					epSimpleTimePeriod = ESimpleTimePeriod.weeklies;
				}
				else if (rbMonthly.Checked)
				{
					epSimpleTimePeriod = ESimpleTimePeriod.monthlies;
				}
				else
				{
					// Scorecard use requires a frequency. Throwing here lets the caller's catch
					// show the message as an alert.
					throw new Exception("Define how often the EP will be executed for Scorecards.");
				}
			}

			TrimCaseSettings trimCaseSettings = new TrimCaseSettings(replaceNullColumns, trimColumns, criteriasCI, trimCriterias);

			EPExportOptions epExportOptions = new EPExportOptions(epExcelExportOptions, epAccessExportOptions, epXmlExportOptions, epHtmlExportOptions,
				epTextExportOptions, epCsvExportOptions, epSqlServerExportOptions, 
				epName, description, epType, allowModify, trimCaseSettings, dateTimeFormat, usableInDrilldown, isHiddenFromMediumUsers, epSimpleTimePeriod);

			// ---------- Return

			return epExportOptions;
		}

		// ------------------
		// ButtonOK_Click
		// ------------------

		protected void ButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (Page.IsValid)
				{
					// ---------- Get an EPExportOptions object filled with the form data

					EPExportOptions epExportOptions = GetOptions();

					if (epExportOptions.usableInDrilldown)
					{
						// ---------- Check if there is at least one column in group by

						bool existAll = ReportOperations.ExistColumnsInGroupBy(CReportColumnsManager.reportColumns);

						if (!existAll)
						{
							WebUtils.Alert(ReportOperations.errDrilldownNoGroupByColumns, "error", ButtonOK);
							return;
						}
					}

					if (DesignerParamsManager.reportType == EReport.EP)
					{
						// ============ SAVING EP

						if (Parameters.epProperties || DesignerParamsManager.reportName.ToLower() == epExportOptions.epName.ToLower())
						{
							// ---------- Check if a scorecards-related simple time period has changed and if yes, check that there are no KPIs using it

							string errorMsg = CheckSimpleTimePeriodChangeIfKpiEnabled(epExportOptions, DesignerParamsManager.reportName, DesignerParamsManager.dictName);

							if (!String.IsNullOrEmpty(errorMsg))
							{
								WebUtils.Alert(errorMsg, "kpiError", ButtonOK);
								return;
							}

							string oldEPName = DesignerParamsManager.reportName;

							SaveResult result = Save(epExportOptions.epName, oldEPName, epExportOptions);

							// The checks run in order of precedence: variables needing values
							// first, then an error, then a successful update with dependent LPs.
							// Only a plain success falls through to reopen the EP.
							if (result.lpVariablesNeedingValues != null)
							{
								// ---------- The EP has variables that are not defined in all LPs that use it

								int key = OnPageLeave();
								// Form state is put in the session under a random key, so the
								// variable page can return here and the save can be replayed.
								HistoryManager.Redirect(VariableValueAssign.GetRedirectAddress_SaveEP(Parameters, key));
							}
							else if (result.errorMsg != null)
							{
								// ---------- There was an error

								WebUtils.Alert(result.errorMsg, "error", ButtonOK);
								return;
							}
							else if (result.reportUpdateResult != null)
							{
								// ---------- The EP was updated successfully, and it had runtime variables

								// ---------- Go to a page saying that the EP was saved and existing LPs were updated

								HistoryManager.Redirect(SaveReportDep.GetRedirectAddress(Parameters, false, Request.RawUrl));
								return;
							}

							// ---------- Clear everything and open the EP

							Clear();

							OpenEPCtrl.ActualOpenEP(epExportOptions.epName, DesignerParamsManager.dictName);

							return;
						}
					}

					// ============ SAVING EP AS, or BASIC report

					MyError myError;

					// A null result means CreateEP or the runtime variable check failed, and
					// myError holds the reason. A non-null value other than the three listed
					// errors is treated as success.
					ReportXmlBuilderResult.EResult? result2 = ActualSaveAsEP(epExportOptions, out myError);

					string epDefErrorMsg = null;

					if (result2 == null)
					{
						epDefErrorMsg = String.Format("There was an error saving the EP: {0}", myError != null ? myError.Print() : "unknown");
					}
					else
					{
						switch (result2.Value)
						{
							case ReportXmlBuilderResult.EResult.noColumns:
								epDefErrorMsg = errNoColumns;
								break;

							case ReportXmlBuilderResult.EResult.unjoinedTables:
								epDefErrorMsg = errUnjoinedTables;
								break;

							case ReportXmlBuilderResult.EResult.unknownError:
								epDefErrorMsg = errSqlGenError;
								break;
						}
					}

					if (epDefErrorMsg != null)
					{
						WebUtils.Alert(epDefErrorMsg, "error", ButtonOK);
						return;
					}

					// ---------- Clear everything and open the EP

					Clear();

					OpenEPCtrl.ActualOpenEP(epExportOptions.epName, DesignerParamsManager.dictName);
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

        /// <summary>
        /// Blocks a change of the scorecard frequency while KPIs use this EP. Turning scorecards on
        /// from "no" is always allowed, and changing the period only matters when it was already
        /// set.
        /// </summary>
        private string CheckSimpleTimePeriodChangeIfKpiEnabled(EPExportOptions epExportOptions, string epName, string dictName)
        {
            // ======== Load EP
            RepoBasic repo = new RepoBasic();
            EP ep = repo.GetEP(epName, dictName);
            if (ep == null)
            {
                throw new Exception("EP not found");
            }

            // ======== Check if there has been a change
            ESimpleTimePeriod curSimpleTimePeriod = (ESimpleTimePeriod)ep.SimpleTimePeriod;
            ESimpleTimePeriod newSimpleTimePeriod = epExportOptions.simpleTimePeriod;
            if (curSimpleTimePeriod != ESimpleTimePeriod.no && curSimpleTimePeriod != newSimpleTimePeriod)
            {
                bool existKpis = ep.Report.KpiOnEPs.Any();
                if (existKpis)
                {
                    return @"You cannot change the frequency at which this EP is being executed for Scorecards, as there exist some KPIs using it.";
                }
            }

            // ======== Return
            return null;
        }

        /// <summary>
        /// Scorecard use and runtime variables are mutually exclusive. It returns a message only
        /// when both are present, and null otherwise.
        /// </summary>
        private static string CheckForRunVarsIfKpiEnabled(EPExportOptions epExportOptions)
        {
            if (epExportOptions.simpleTimePeriod != ESimpleTimePeriod.no)
            {
                bool hasRunVars = HasRuntimeVariables();

                if (hasRunVars)
                {
                    return @"EPs with Runtime Variables are not allowed to be used in Scorecards yet.";
                }
            }

            return null;
        }

		/// <summary>
		/// Handles the deleting of the EP
		/// </summary>
		protected void ButtonDelete_Click(object sender, EventArgs e)
		{
			try
			{
				string epName = DesignerParamsManager.reportName;
				string dictName = DesignerParamsManager.dictName;

				string errorMsg = CheckEPUsage(epName, dictName);

				if (errorMsg == null)
				{
					// ---------- Delete the EP

					MyError myError = ReportOperations.DeleteEP(DesignerParamsManager.dictName, DesignerParamsManager.reportName, Current.user.UserName);

					if (myError == null)
					{
						// ========= Deletion successful

						Clear();

						EPDesignerCtrl.ClearAll();

						HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
					}
					else
					{
						// ========= Deletion failed

						errorMsg = String.Format("There was an error deleting the EP: {0}", myError.Print());

						WebUtils.Alert(errorMsg, "error", ButtonDelete);
					}
				}
				else
				{
					// ========= EP is used by an LP, Report, Drilldown or KPI

					errorMsg = String.Format("Deletion aborted.\r\n{0}", errorMsg);

					WebUtils.Alert(errorMsg, "epUsed", ButtonDelete);
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// Returns error message if given EP is used in Drilldowns
		/// </summary>
		private static string CheckEPUsageInDrilldowns(string epName, string dictName)
		{
			// The adapter is disposed after use, so its connection is released even when the query
			// throws.
			using (eXPorter2DataSets.dsDrilldownTableAdapters.DrilldownTableAdapter adapter = AdapterManager.Create<eXPorter2DataSets.dsDrilldownTableAdapters.DrilldownTableAdapter>())
			{
				// ------------- Build the error message

				dsDrilldown.DrilldownDataTable ddTable = adapter.GetDataByEPName(epName, dictName);
				if (ddTable.Count == 0)
				{
					return null;
				}

				var sb = new StringBuilder();

				sb.Append(String.Format("EP '{0}' is used by the following Drilldowns:", epName));
				foreach (var row in ddTable)
				{
					sb.Append(String.Format("\r\n{0}", row.Name));
				}

				sb.Append("\r\n\r\nTo delete Drilldowns, go to the Properties of this EP and use the \"View all Drilldowns where this EP is used\" hyperlink.");

				string errorMsg = sb.ToString();

				return errorMsg;
			}
		}

		/// <summary>
		/// Returns error message if given EP is used in Scorecards
		/// </summary>
		private static string CheckEPUsageInScorecards(string epName, string dictName)
        {
			RepoBasic repo = new RepoBasic();
			// Lists the names of KPIs attached to the report behind the given EP. The query is run
			// by LINQ to SQL in the database.
			List<string> kpis = repo.db.EPs.SelectMany(ep => ep.Report.KpiOnEPs, (ep, ke) => new { ep, ke })
							.Where(pair => 
								(pair.ep.EPName == epName && pair.ep.Report.DictName == dictName))
							.Select(pair => pair.ke.Kpi.Name)
							.ToList();
            if (kpis.Count == 0)
            {
                return null;
            }

            var sb = new StringBuilder();
            sb.Append(String.Format("EP '{0}' is used by the following KPIs:", epName));
            foreach (var kpi in kpis)
            {
                sb.Append(String.Format("\r\n{0}", kpi));
            }

            return sb.ToString();
        }

		/// <summary>
		/// Returns error message if given EP is used in LPs or Reports
		/// </summary>
		private static string CheckEPUsage(string epName, string dictName)
		{
			// ---------- Check if it's used by an LP

			dsDependency.DEP_EP_LPDataTable epLPTable = ReportOperations.GetLPsUsingEP(epName, dictName);

			if (epLPTable.Count == 0)
			{
				// ---------- Check if it's used by a report

				dsDependency.DEP_EP_ReportDataTable dt = ReportOperations.GetReportsUsingEP(epName, dictName);

				if (dt.Count == 0)
				{
					// ---------- Finally, check if it is used by a drilldown

					string errorMsg = CheckEPUsageInDrilldowns(epName, dictName);

					if (errorMsg == null)
					{
						// ---------- Finally, check if it is used by any KPI. If everything is fine, return null

						errorMsg = CheckEPUsageInScorecards(epName, dictName);
					}

					return errorMsg;
				}

				// ============ It's used by at least one report

				var sb = new StringBuilder();

				sb.Append(string.Format("EP '{0}' is used by the following Reports:", epName));

				foreach (dsDependency.DEP_EP_ReportRow row in dt)
				{
					// A null EPName means the dependant is a view, so the view name is shown
					// instead.
					if (row.IsEPNameNull() == true)
					{
						sb.Append(string.Format("\r\n{0} (View)", row.ViewName));
					}
					else
					{
						sb.Append(string.Format("\r\n{0} (EP)", row.EPName));
					}
				}

				return sb.ToString();
			}

			// ============ It's used by at least one LP

			StringBuilder sb2 = new StringBuilder();

			sb2.Append(String.Format("EP '{0}' is used by the following LPs:", epName));

			foreach (dsDependency.DEP_EP_LPRow row in epLPTable)
			{
				sb2.Append(String.Format("\r\n{0}", row.LPName));
			}

			return sb2.ToString();
		}

		// ------------------
		// ButtonCancel_Click
		// ------------------

		protected void ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// ---------- Clear everything

				Clear();

				// ---------- Redirect

				HistoryManager.OnCancelButtonClick();
				Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}


		/// <summary>
		/// Get and set the update result of the last EP save operation
		/// </summary>
		public static ReportUpdateResult LastEPUpdateResult
		{
			get
			{
				HttpSessionState session = HttpContext.Current.Session;

				return session[SKeys.EP_LastEPUpdateResult] as ReportUpdateResult;
			}

			set
			{
				HttpSessionState session = HttpContext.Current.Session;

				session[SKeys.EP_LastEPUpdateResult] = value;
			}
		}

		/// <summary>
		/// Get and set the LPVariables needing values from the user in the last
		/// EP save operation. This is needed because returning this data via
		/// SaveResult causes a time out bc it's too big
		/// </summary>
		public static List<LPVariable> LastLPVariablesNeedingValues
		{
			get
			{
				HttpSessionState session = HttpContext.Current.Session;

				return session[SKeys.EP_LastLPVariablesNeedingValues] as List<LPVariable>;
			}

			set
			{
				HttpSessionState session = HttpContext.Current.Session;

				session[SKeys.EP_LastLPVariablesNeedingValues] = value;
			}
		}

		/// <summary>
		/// Get and set the LP names obtained in the last EP save operation,
		/// used to inform the user which LPs are using an EP. This is needed
		/// because returning this data via SaveResult causes a time out bc
		/// it's too big
		/// </summary>
		public static List<string> LastLPNames
		{
			get
			{
				HttpSessionState session = HttpContext.Current.Session;

				return session[SKeys.EP_LastLPNames] as List<string>;
			}

			set
			{
				HttpSessionState session = HttpContext.Current.Session;

				session[SKeys.EP_LastLPNames] = value;
			}
		}

		// ------------------
		// Save
		// ------------------

		public static SaveResult Save(int index, out string newEPName)
		{
			// ---------- Fetch the export options for the index given

			EPExportOptions epExportOptions = GetExportOptionsFromSession(index);

			// ---------- Clear rowNumber for preview

			SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForSaving();

			// ---------- Build the reportXml

			bool b_usableInDrilldown = epExportOptions.usableInDrilldown;
			ReportXmlResult r = DesignerManager.BuildReportXml(sqlSubstConf, epExportOptions, b_usableInDrilldown);

			// ---------- If ReportXml, xmlDoc, and OutputArea exist

			if (r.reportXml != null)
			{
				// ---------- Get the XML definition of the report, as outer xml

				string reportXml = r.reportXml.xmlDoc.OuterXml;
				string reportXmlForUseInUserQuery = r.reportXmlForUseInUserQuery_outerXml;
				string reportXmlForDrilldown = r.reportXmlForDrilldown_outerXml;

				// ---------- Get the user's SQL query and datatable column definitions

				string epUserQuery = UserQuery.GetEPUserQuery();

				newEPName = epExportOptions.epName;

				// ---------- Check run var usage

				string errorMsg = CheckForRunVarsIfKpiEnabled(epExportOptions);

				if (!String.IsNullOrEmpty(errorMsg))
				{
					return new SaveResult(errorMsg, false);
				}

				// ---------- Update the EP

				ManagerVariables.UpdateRunVarSequence();

				ReportUpdateResult reportUpdateResult = ReportOperations.UpdateEP(DesignerParamsManager.dictName,
					Current.user.UserName, epExportOptions.epName, DesignerParamsManager.reportName, reportXml, reportXmlForUseInUserQuery, reportXmlForDrilldown,
					CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(),
					ReportCriteriaManager.Criterias, ManagerVariables.RunVarSequence, DesignerManager.Distinct,
					epExportOptions.trimCaseSettings, epUserQuery, epExportOptions, LastLPVariablesNeedingValues, DesignerParamsManager.reportOwner, false);

				if (reportUpdateResult == null)
				{
					// ---------- Handle possible kpiLP re-allocation

					eXPorter2Logic.kpiLP.KpiLPManager.HandleEP(DesignerParamsManager.dictName, epExportOptions.epName);
					return new SaveResult();
				}
				else
				{
					// ---------- Save the update result to the session and
					// return. Data sent back must also be sent as a query
					// string, which will cause a timeout if too big

					LastEPUpdateResult = reportUpdateResult;

					return new SaveResult(reportUpdateResult, r.refreshNeeded);
				}
			}
			else
			{
				throw new Exception("EP Save failed.");
			}
		}

		/// <summary>
		/// Convenience overload that always checks LP schedules, so a save from this page stops to
		/// ask for values of new runtime variables before the EP is updated.
		/// </summary>
		public static SaveResult Save(
			string newEPName,
			string oldEPName,
			EPExportOptions epExportOptions)
		{
			return Save(newEPName, oldEPName, epExportOptions, true);
		}

		/// <summary>
		/// Updates an existing EP. A null epExportOptions means a basic report, and the options are
		/// then read from the user's settings. With checkLPSchedules false the call is the second
		/// pass after the user has supplied variable values, and the values stored in the session
		/// are passed to UpdateEP instead of null.
		/// </summary>
		public static SaveResult Save(
			string newEPName,
			string oldEPName,
			EPExportOptions epExportOptions,
			bool checkLPSchedules)
		{
			// ---------- Check permission

			if (Current.user.UserName != DesignerParamsManager.reportOwner && DesignerParamsManager.allowModify == false)
			{
				return new SaveResult("The owner of this EP doesn't allow other users to modify it.");
			}

			// ---------- Fetch the options, from the given epExportOptions, or from the actual form

			bool isBasicReport = false;

			ReportExportOptions exportOptions;

			if (epExportOptions != null)
			{
				exportOptions = epExportOptions;
			}
			else
			{
				exportOptions = CExportReportManager.GetReportExportOptions(Current.user.GetSettings());
				// This cast yields null if the settings object is a plain ReportExportOptions, and
				// the next line would then throw. It is kept as it stands.
				epExportOptions = exportOptions as EPExportOptions;

				isBasicReport = true;
			}

			if (epExportOptions.usableInDrilldown)
			{
				// ---------- Check if there is at least one column in group by

				bool existAll = ReportOperations.ExistColumnsInGroupBy(CReportColumnsManager.reportColumns);

				if (!existAll)
				{
					return new SaveResult(ReportOperations.errDrilldownNoGroupByColumns);
				}
			}

			// ---------- Clear rowNumber for preview

			SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForSaving();

			// ---------- Build the reportXml
			
			bool b_usableInDrilldown = epExportOptions.usableInDrilldown;
			ReportXmlResult r = DesignerManager.BuildReportXml(sqlSubstConf, exportOptions, b_usableInDrilldown);

			// ---------- If ReportXml, xmlDoc, and OutputArea exist

			if (r.reportXml != null)
			{
				// ---------- Get the XML definition of the report, as outer xml

				string reportXml = r.reportXml.xmlDoc.OuterXml;
				string reportXmlForUseInUserQuery = r.reportXmlForUseInUserQuery_outerXml;
				string reportXmlForDrilldown = r.reportXmlForDrilldown_outerXml;

				// ---------- Get the user's SQL query and datatable column definitions

				string epUserQuery = UserQuery.GetEPUserQuery();

				// ---------- Update temporary LPVariables used in the report

				if (checkLPSchedules)
				{
					// Throws InvalidOperationException if no report ID is set, which happens for
					// an EP that has never been saved.
					int reportID = DesignerManager.IDReport.Value;

					List<string> lpNames = CManagerLPSchedules.GetLPScheduledNamesUsingEP(reportID);
					if (lpNames != null)
					{
						List<LPVariable> lpVariablesNeedingValues = CManagerLPSchedules.GetNewNonCancellableRunVars(
							DesignerParamsManager.dictName, oldEPName, DesignerManager.IDReport.Value,
							reportXml, epUserQuery);

						if (lpVariablesNeedingValues != null)
						{
							// ---------- Save the update result to the session and
							// return. Data sent back must also be sent as a query
							// string, which will cause a timeout if too big

							LastLPVariablesNeedingValues = lpVariablesNeedingValues;
							LastLPNames = lpNames;

							return new SaveResult(lpVariablesNeedingValues);
						}
					}
				}

				// ---------- Check Scorecard-related time period

				string errorMsg = CheckForRunVarsIfKpiEnabled(epExportOptions);

				if (!String.IsNullOrEmpty(errorMsg))
				{
					return new SaveResult(errorMsg, false);
				}

				// ---------- Update the EP

				ManagerVariables.UpdateRunVarSequence();

				ReportUpdateResult reportUpdateResult = ReportOperations.UpdateEP(DesignerParamsManager.dictName, 
					Current.user.UserName, newEPName, oldEPName, reportXml, reportXmlForUseInUserQuery, reportXmlForDrilldown,
					CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(),
					ReportCriteriaManager.Criterias, ManagerVariables.RunVarSequence, DesignerManager.Distinct,
					exportOptions.trimCaseSettings, epUserQuery, epExportOptions, 
					checkLPSchedules ? null : LastLPVariablesNeedingValues, DesignerParamsManager.reportOwner, isBasicReport);

				// A null result means no dependent LPs had to be reported. Only then is KPI LP
				// allocation refreshed for the new name.
				if (reportUpdateResult == null)
				{
					// ---------- Handle possible kpiLP re-allocation

					eXPorter2Logic.kpiLP.KpiLPManager.HandleEP(DesignerParamsManager.dictName, newEPName);
					return new SaveResult();
				}
				else
				{
					// ---------- Save the update result to the session and
					// return. Data sent back must also be sent as a query
					// string, which will cause a timeout if too big

					LastEPUpdateResult = reportUpdateResult;

					return new SaveResult(reportUpdateResult, r.refreshNeeded);
				}
			}
			else
			{
				// A missing reportXml is mapped to a user message. Any builder result other than
				// the two named cases is reported as a SQL generation error.
				switch (r.reportXmlBuilderResult.result)
				{
					case ReportXmlBuilderResult.EResult.noColumns:
						return new SaveResult(errNoColumns, r.refreshNeeded);

					case ReportXmlBuilderResult.EResult.unjoinedTables:
						return new SaveResult(errUnjoinedTables, r.refreshNeeded);

					default:
						return new SaveResult(errSqlGenError, r.refreshNeeded);
				}
			}
		}

        private static bool HasRuntimeVariables()
        {
            List<RunVarValueDataItem> runVars = VariableSearch.FindRuntimeVariablesInCurrentReport(false, false);
            return ((runVars != null) && (runVars.Count > 0));
        }

		/// <summary>
		/// If the current EP is open ("Load EP"), try to overwrite it. If it
		/// isn't defined at all ("Create new EP"), try to save it as a new EP
		/// and open it. 
		/// Returns null on error, or the report XML builder result otherwise
		/// </summary>
		private ReportXmlBuilderResult.EResult? ActualSaveAsEP(
			EPExportOptions epExportOptions, out MyError error)
		{
			// ---------- Init

			error = null;

			// ---------- Clear rowNumber for preview

			SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForSaving();

			// ---------- Build the reportXml

            bool b_usableInDrilldown = epExportOptions.usableInDrilldown;
            ReportXmlResult r = DesignerManager.BuildReportXml(sqlSubstConf, epExportOptions, b_usableInDrilldown);

			// ---------- If ReportXml, xmlDoc, and OutputArea exist

			if (r.reportXml != null)
			{
                // ---------- Check run var usage

                string errorMsg = CheckForRunVarsIfKpiEnabled(epExportOptions);

                if (!String.IsNullOrEmpty(errorMsg))
                {
                    error = new MyError(errorMsg);
                    return null;
                }

				// ---------- Save the report definition

				ManagerVariables.UpdateRunVarSequence();

				// The user name is passed twice, presumably as creator and as owner, so the new EP
				// always belongs to the current user.
				error = ReportOperations.CreateEP(DesignerParamsManager.dictName,
					Current.user.UserName, Current.user.UserName, epExportOptions.epName, r.reportXml.xmlDoc.OuterXml, r.reportXmlForUseInUserQuery_outerXml,
					r.reportXmlForDrilldown_outerXml, CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(), ReportCriteriaManager.Criterias, ManagerVariables.RunVarSequence,
					DesignerManager.Distinct, epExportOptions.trimCaseSettings, UserQuery.GetEPUserQuery(), epExportOptions);

				if (error == null)
				{
					// ---------- Handle possible kpiLP re-allocation

					eXPorter2Logic.kpiLP.KpiLPManager.HandleEP(DesignerParamsManager.dictName, epExportOptions.epName);
					return ReportXmlBuilderResult.EResult.ok;
				}
				else
				{
					// ---------- Return null as operation unsuccessful
					return null;
				}
			}
			else
			{
				// ---------- Return specific error

				return r.reportXmlBuilderResult.result;
			}
		}

		// ------------------
		// testDateTimeFormatTrigger_Click
		// ------------------

		protected void testDateTimeFormatTrigger_Click(object sender, EventArgs args)
		{
			try
			{
				// ---------- Get the format

				string dateTimeFormat = txtDateTimeFormat.Text;

				// ---------- Test it

				string currentDateTime = DateTime.Now.ToString(dateTimeFormat);

				// ---------- Show result to user

				WebUtils.Alert(currentDateTime, "TestDateTimeFormat", testDateTimeFormatTrigger);
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "errorTestDateTimeFormat", testDateTimeFormatTrigger);
			}
		}

		#endregion
		#region OnPreRender
		// ------------------
		// OnPreRender
		// ------------------

		protected override void OnPreRender(EventArgs e)
		{
			// ---------- Seteo de controles

			StringBuilder sb = new StringBuilder();

			sb.Append("exp_saveEPManager.ValidationGroupSaveEP = '" + RequiredFieldValidatorName.ValidationGroup + "';" + Environment.NewLine);
			sb.Append("exp_saveEPManager.SqlServerTrigger_UniqueID = '" + SqlServerTrigger.UniqueID + "';" + Environment.NewLine);
			sb.Append("exp_saveEPManager.UpdateProgressSqlServer_Id = '" + UpdateProgressSqlServer.ClientID + "';" + Environment.NewLine);
			sb.Append("exp_saveEPManager.HiddenFieldTabIndex_Id = '" + HiddenFieldTabIndex.ClientID + "';" + Environment.NewLine);
			sb.Append("exp_saveEPManager.testDateTimeFormatTrigger_UniqueId = '" + testDateTimeFormatTrigger.UniqueID + "';" + Environment.NewLine);
			sb.Append("exp_saveEPManager.CheckBoxAllowDrilldownUse_Id = '" + chkUsableInDrilldown.ClientID + "';" + Environment.NewLine);
			sb.Append("exp_saveEPManager.CheckBoxScorecards_Id = '" + chkUsableInScoreards.ClientID + "';" + Environment.NewLine);

			// Tells the client script that SQL Server options already exist, so the tab can be
			// fetched on demand.
			if (LocalExportOptions.sqlServerOptions != null)
			{
				sb.Append("exp_saveEPManager.IsSqlServerExportSet = true;" + Environment.NewLine);
			}

			if (IsPostBack == false)
			{
				// On first load the client script is told which tab is active. The SQL Server tab
				// is loaded lazily through SqlServerTrigger a moment after the page starts.
				sb.Append(String.Format("exp_saveEPManager.SetCurrentTabIndex({0});" + Environment.NewLine, TabContainer1.ActiveTabIndex));
				HiddenFieldTabIndex.Value = TabContainer1.ActiveTabIndex.ToString();

				if (TabContainer1.ActiveTabIndex == 5)
				{
					sb.Append("setTimeout('exp_saveEPManager.FetchSqlServerTab();', 100);" + Environment.NewLine);
				}
			}

			ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);

			// ---------- Disable controls if this is another user's EP

			if (DesignerParamsManager.reportType == EReport.EP && Parameters.epProperties == true && Current.user.UserName != DesignerParamsManager.reportOwner)
			{
				CheckBoxAllowModify.Enabled = false;
				ButtonDelete.Enabled = false;

				if (DesignerParamsManager.allowModify == false)
				{
					ButtonOK.Enabled = false;
					TextBoxEPName.Enabled = false;
					ddlEPType.Enabled = false;
					chkReplaceNullColumns.Enabled = false;
					chkTrimColumns.Enabled = false;
					chkCriteriasCI.Enabled = false;
					chkTrimCriterias.Enabled = false;
					txtDateTimeFormat.Enabled = false;
					chkUsableInDrilldown.Enabled = false;
					chkIsHiddenFromMediumUsers.Enabled = false;

					SaveEP_Excel1.SetReadOnlyMode();
					SaveEP_Access1.SetReadOnlyMode();
					SaveEP_Xml1.SetReadOnlyMode();
					SaveEP_Html1.SetReadOnlyMode();
					SaveEP_TextCsv1.SetReadOnlyMode();
					SaveEP_SqlServer1.SetReadOnlyMode();
					TextBoxDescription.Enabled = false;
				}
			}

			base.OnPreRender(e);
		}

		#endregion

		#region Clear

		/// <summary>
		/// Removes all of this page's session state. This must run before opening another EP, so
		/// stale results and snapshots are not reused.
		/// </summary>
		public void Clear()
		{
			LastEPUpdateResult = null;
			LastLPVariablesNeedingValues = null;
			LastLPNames = null;

			ClearSessionExportOptions();
		}
		#endregion

		#region Folders

		public void OnChooseFolder(EPExportOptions.EExportType exportType)
		{
			// ---------- Get the export options without taking them from the session

			EPExportOptions exportOptions = GetOptions();
			exportOptions.currentExportType = exportType;

			// ---------- Generate a random index

			int index = Utils.random.Next();

			// ---------- Fill the session with the current export options

			SetExportOptionsToSession(index, exportOptions);

			// ---------- Obtain starting folder

			string folder = GetFolder(exportOptions, exportType);

			// ---------- Redirect to the folder selector

			HistoryManager.Redirect(ChooseFolder.GetRedirectAddress(Parameters, index, folder));
		}
		public void OnChooseFile(EFSEntryType returnType, EPExportOptions.EExportType exportType)
		{
			this.OnChooseFile(returnType, exportType, false);
		}
		public void OnChooseFile(EFSEntryType returnType, EPExportOptions.EExportType exportType, bool filterOnly)
		{
			// ---------- Get the export options without taking them from the session

			EPExportOptions exportOptions = GetOptions();
			exportOptions.currentExportType = exportType;

			// ---------- Generate a random index

			int index = Utils.random.Next();

			// ---------- Fill the session with the current export options

			SetExportOptionsToSession(index, exportOptions);

			// ---------- Obtain starting folder

			string folder = GetFolder(exportOptions, exportType);

			// ---------- Redirect to the folder selector

			if (filterOnly == true)
			{
				HistoryManager.Redirect(ChooseFile.GetRedirectAddress_FilterOnly(Parameters, returnType, index, folder));
			}
			else
			{
				HistoryManager.Redirect(ChooseFile.GetRedirectAddress(Parameters, returnType, index, folder));
			}
		}

		private string GetFolder(EPExportOptions exportOptions, EPExportOptions.EExportType exportType)
		{
			switch (exportType)
			{
				case EPExportOptions.EExportType.excel:
					return exportOptions.excelOptions.destFolder;

				case EPExportOptions.EExportType.access:
					return exportOptions.accessOptions.destFolder;

				case EPExportOptions.EExportType.xml:
					return exportOptions.xmlOptions.destFolder;

				case EPExportOptions.EExportType.html:
					return exportOptions.htmlOptions.destFolder;

				case EPExportOptions.EExportType.text:
					return exportOptions.textOptions.destFolder;

				case EPExportOptions.EExportType.csv:
					return exportOptions.csvOptions.destFolder;

				default:
					return null;
			}
		}

		/// <summary>
		/// Carry out everything that has to be done when leaving current page
		/// in the EP Designer. Saves form values to the session.
		/// </summary>
		/// <returns></returns>
		private int OnPageLeave()
		{
			// ---------- Get the export options without taking them from the session

			EPExportOptions exportOptions = GetOptions();

			// ---------- Update current export type

			switch (int.Parse(HiddenFieldTabIndex.Value))
			{
				case 0:
					exportOptions.currentExportType = EPExportOptions.EExportType.excel;
					break;
				case 1:
					exportOptions.currentExportType = EPExportOptions.EExportType.access;
					break;
				case 2:
					exportOptions.currentExportType = EPExportOptions.EExportType.xml;
					break;
				case 3:
					exportOptions.currentExportType = EPExportOptions.EExportType.html;
					break;
				case 4:
					exportOptions.currentExportType = EPExportOptions.EExportType.text;
					break;
				case 5:
					exportOptions.currentExportType = EPExportOptions.EExportType.sqlServer;
					break;
				case 6:
					exportOptions.currentExportType = EPExportOptions.EExportType.nano;
					break;
			}

			// ---------- Generate a random index

			int index = Utils.random.Next();

			// ---------- Fill the session with the current export options

			SetExportOptionsToSession(index, exportOptions);

			// ---------- Return

			return index;
		}

		protected void ButtonEPTypes_Click(object sender, EventArgs e)
		{
			try
			{
				int key = OnPageLeave();
				HistoryManager.Redirect(EPTypes.GetRedirectAddress(Parameters, key));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// Sets the destFolder in the EPExportOptions of the current EPCtrl.
		/// </summary>
		/// <param name="virtualPath"></param>
		/// <param name="index"></param>
		public static void SetFolder(string virtualPath, int index)
		{
			// ---------- Get the export options without taking them from the session

			HttpSessionState session = HttpContext.Current.Session;
			// The stored object is changed in place, so the change is visible the next time
			// LocalExportOptions reads this index.
			EPExportOptions exportOptions = GetExportOptionsFromSession(index);

			if (exportOptions != null)
			{
				switch (exportOptions.currentExportType)
				{
					case EPExportOptions.EExportType.excel:
						exportOptions.excelOptions.destFolder = virtualPath;
						break;

					case EPExportOptions.EExportType.access:
						exportOptions.accessOptions.destFolder = virtualPath;
						break;

					case EPExportOptions.EExportType.xml:
						exportOptions.xmlOptions.destFolder = virtualPath;
						break;

					case EPExportOptions.EExportType.html:
						exportOptions.htmlOptions.destFolder = virtualPath;
						break;

					case EPExportOptions.EExportType.text:
						exportOptions.textOptions.destFolder = virtualPath;
						break;

					case EPExportOptions.EExportType.csv:
						exportOptions.csvOptions.destFolder = virtualPath;
						break;
				}
			}
		}

		/// <summary>
		/// Sets the destFolder in the EPExportOptions of the current EPCtrl.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="index"></param>
		public static void SetFile(string filePath, int index)
		{
			// ---------- Get the export options without retrieving them from the session

			HttpSessionState session = HttpContext.Current.Session;
			EPExportOptions exportOptions = GetExportOptionsFromSession(index);

			if (exportOptions != null)
			{
				// ---------- Do it

				filePath = HttpUtility.UrlDecode(filePath);
				// Backslashes become slashes to match the virtual folder form. For example,
				// "a\b\report.xlsm" gives folder "a/b", name "report" and allowMacros true.
				string folder = Path.GetDirectoryName(filePath).Replace('\\', '/');
				string fileName = Path.GetFileNameWithoutExtension(filePath);

				switch (exportOptions.currentExportType)
				{
					case EPExportOptions.EExportType.excel:
						exportOptions.excelOptions.destFolder = folder;
						exportOptions.excelOptions.workbookName = fileName;

						string ext = Path.GetExtension(filePath);
						exportOptions.excelOptions.allowMacros = (ext.ToLower() == ".xlsm");
						break;

					case EPExportOptions.EExportType.access:
						exportOptions.accessOptions.destFolder = folder;
						exportOptions.accessOptions.databaseName = fileName;

						string ext2 = Path.GetExtension(filePath);
						exportOptions.accessOptions.use2007FileFormat = (ext2.ToLower() == ".accdb");
						break;

					case EPExportOptions.EExportType.xml:
						exportOptions.xmlOptions.destFolder = folder;
						exportOptions.xmlOptions.fileName = fileName;
						break;

					case EPExportOptions.EExportType.html:
						exportOptions.htmlOptions.destFolder = folder;
						exportOptions.htmlOptions.fileName = fileName;
						break;

					case EPExportOptions.EExportType.text:
						exportOptions.textOptions.destFolder = folder;
						exportOptions.textOptions.fileName = fileName;																	

						string ext4 = Path.GetExtension(filePath);
						// The text export keeps whatever extension was picked, including its dot,
						// for example ".txt". CSV keeps its own extension.
						exportOptions.textOptions.fileExt = ext4;
						break;

					case EPExportOptions.EExportType.csv:
						exportOptions.csvOptions.destFolder = folder;
						exportOptions.csvOptions.fileName = fileName;

						break;
				}
			}
		}
		#endregion

		/// <summary>
		/// Deletes a Report Type given it's name
		/// </summary>
		/// <param name="epType_del"></param>
		public static void OnEPTypeDelete(string epType_del)
		{
			OnEPTypeRename(epType_del, null);
		}

		/// <summary>
		/// Renames the Report Type of EPs cached in session
		/// </summary>
		/// <param name="epType_old"></param>
		/// <param name="epType_new"></param>
		public static void OnEPTypeRename(string epType_old, string epType_new)
		{
			HttpSessionState session = HttpContext.Current.Session;

			// ========== Temporary EPs

			Dictionary<int, EPExportOptions> epDict = session[oldWSKeys.EP_TempSaveEPDict] as Dictionary<int, EPExportOptions>;
            
			if (epDict != null)
			{
				// Values are changed but keys are not, so editing during the foreach is allowed. A
				// null new type marks EPs whose type was deleted.
				foreach (var kvp in epDict)
				{
                    // EPs
					if (kvp.Value.epType == epType_old)
					{
						kvp.Value.epType = epType_new;
					}
				}
			}
		}

		protected void LinkButtonShowLPs_Click(object sender, EventArgs e)
		{
			try
			{
				int key = OnPageLeave();
				HistoryManager.Redirect(LPsUsingEP.GetRedirectAddress(Parameters, key));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkButtonShowDrilldowns_Click(object sender, EventArgs e)
		{
			try
			{
				int key = OnPageLeave();
				HistoryManager.Redirect(DrilldownsUsingEP.GetRedirectAddress(Parameters, key));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkButtonCopy_Click(object sender, EventArgs e)
		{
			try
			{
				var paths = CopyEPFilesCtrl.GetEPRelFilePathsFromHD();

				if (paths != null && paths.Count > 0)
				{
					HistoryManager.Redirect(CopyEPFiles.GetRedirectAddressForProperties());
				}
				else
				{
					string errorMsg = "There are no files available for copying in the owner's folder.";

					WebUtils.Alert(errorMsg, "noFilesToCopy", LinkButtonCopy);
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		public string GetMenuTitle()
		{
			return GetLocalResourceObject("MenuTitle") as string;
		}

		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
	}
}
