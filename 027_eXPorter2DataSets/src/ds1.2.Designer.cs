namespace eXPorter2DataSets {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableDictColumn = ((eXPorter2DataSets.ds1.DictColumnDataTable)(base.Tables["DictColumn"]));
            if ((initTable == true)) {
                if ((this.tableDictColumn != null)) {
                    this.tableDictColumn.InitVars();
                }
            }
            this.tableDictCriteria = ((eXPorter2DataSets.ds1.DictCriteriaDataTable)(base.Tables["DictCriteria"]));
            if ((initTable == true)) {
                if ((this.tableDictCriteria != null)) {
                    this.tableDictCriteria.InitVars();
                }
            }
            this.tableDictionary = ((eXPorter2DataSets.ds1.DictionaryDataTable)(base.Tables["Dictionary"]));
            if ((initTable == true)) {
                if ((this.tableDictionary != null)) {
                    this.tableDictionary.InitVars();
                }
            }
            this.tableDictTable = ((eXPorter2DataSets.ds1.DictTableDataTable)(base.Tables["DictTable"]));
            if ((initTable == true)) {
                if ((this.tableDictTable != null)) {
                    this.tableDictTable.InitVars();
                }
            }
            this.tableEPType = ((eXPorter2DataSets.ds1.EPTypeDataTable)(base.Tables["EPType"]));
            if ((initTable == true)) {
                if ((this.tableEPType != null)) {
                    this.tableEPType.InitVars();
                }
            }
            this.tableLPType = ((eXPorter2DataSets.ds1.LPTypeDataTable)(base.Tables["LPType"]));
            if ((initTable == true)) {
                if ((this.tableLPType != null)) {
                    this.tableLPType.InitVars();
                }
            }
            this.tableLPVariable = ((eXPorter2DataSets.ds1.LPVariableDataTable)(base.Tables["LPVariable"]));
            if ((initTable == true)) {
                if ((this.tableLPVariable != null)) {
                    this.tableLPVariable.InitVars();
                }
            }
            this.tableProcess = ((eXPorter2DataSets.ds1.ProcessDataTable)(base.Tables["Process"]));
            if ((initTable == true)) {
                if ((this.tableProcess != null)) {
                    this.tableProcess.InitVars();
                }
            }
            this.tableProcessParam = ((eXPorter2DataSets.ds1.ProcessParamDataTable)(base.Tables["ProcessParam"]));
            if ((initTable == true)) {
                if ((this.tableProcessParam != null)) {
                    this.tableProcessParam.InitVars();
                }
            }
            this.tableReport = ((eXPorter2DataSets.ds1.ReportDataTable)(base.Tables["Report"]));
            if ((initTable == true)) {
                if ((this.tableReport != null)) {
                    this.tableReport.InitVars();
                }
            }
            this.tableReportColumn = ((eXPorter2DataSets.ds1.ReportColumnDataTable)(base.Tables["ReportColumn"]));
            if ((initTable == true)) {
                if ((this.tableReportColumn != null)) {
                    this.tableReportColumn.InitVars();
                }
            }
            this.tableSchedule = ((eXPorter2DataSets.ds1.ScheduleDataTable)(base.Tables["Schedule"]));
            if ((initTable == true)) {
                if ((this.tableSchedule != null)) {
                    this.tableSchedule.InitVars();
                }
            }
            this.tableScheduleInst = ((eXPorter2DataSets.ds1.ScheduleInstDataTable)(base.Tables["ScheduleInst"]));
            if ((initTable == true)) {
                if ((this.tableScheduleInst != null)) {
                    this.tableScheduleInst.InitVars();
                }
            }
            this.tableServerAddress = ((eXPorter2DataSets.ds1.ServerAddressDataTable)(base.Tables["ServerAddress"]));
            if ((initTable == true)) {
                if ((this.tableServerAddress != null)) {
                    this.tableServerAddress.InitVars();
                }
            }
            this.tableUser = ((eXPorter2DataSets.ds1.UserDataTable)(base.Tables["User"]));
            if ((initTable == true)) {
                if ((this.tableUser != null)) {
                    this.tableUser.InitVars();
                }
            }
            this.tableUsergroup = ((eXPorter2DataSets.ds1.UsergroupDataTable)(base.Tables["Usergroup"]));
            if ((initTable == true)) {
                if ((this.tableUsergroup != null)) {
                    this.tableUsergroup.InitVars();
                }
            }
            this.tableDictRelationDetails = ((eXPorter2DataSets.ds1.DictRelationDetailsDataTable)(base.Tables["DictRelationDetails"]));
            if ((initTable == true)) {
                if ((this.tableDictRelationDetails != null)) {
                    this.tableDictRelationDetails.InitVars();
                }
            }
            this.tableDictRelation = ((eXPorter2DataSets.ds1.DictRelationDataTable)(base.Tables["DictRelation"]));
            if ((initTable == true)) {
                if ((this.tableDictRelation != null)) {
                    this.tableDictRelation.InitVars();
                }
            }
            this.tableReportRelation = ((eXPorter2DataSets.ds1.ReportRelationDataTable)(base.Tables["ReportRelation"]));
            if ((initTable == true)) {
                if ((this.tableReportRelation != null)) {
                    this.tableReportRelation.InitVars();
                }
            }
            this.tableReportRelationDetails = ((eXPorter2DataSets.ds1.ReportRelationDetailsDataTable)(base.Tables["ReportRelationDetails"]));
            if ((initTable == true)) {
                if ((this.tableReportRelationDetails != null)) {
                    this.tableReportRelationDetails.InitVars();
                }
            }
            this.tableLP = ((eXPorter2DataSets.ds1.LPDataTable)(base.Tables["LP"]));
            if ((initTable == true)) {
                if ((this.tableLP != null)) {
                    this.tableLP.InitVars();
                }
            }
            this.tableReportCriteria = ((eXPorter2DataSets.ds1.ReportCriteriaDataTable)(base.Tables["ReportCriteria"]));
            if ((initTable == true)) {
                if ((this.tableReportCriteria != null)) {
                    this.tableReportCriteria.InitVars();
                }
            }
            this.tableVarRuntime = ((eXPorter2DataSets.ds1.VarRuntimeDataTable)(base.Tables["VarRuntime"]));
            if ((initTable == true)) {
                if ((this.tableVarRuntime != null)) {
                    this.tableVarRuntime.InitVars();
                }
            }
            this.tableVarPredefined = ((eXPorter2DataSets.ds1.VarPredefinedDataTable)(base.Tables["VarPredefined"]));
            if ((initTable == true)) {
                if ((this.tableVarPredefined != null)) {
                    this.tableVarPredefined.InitVars();
                }
            }
            this.tableComputedField = ((eXPorter2DataSets.ds1.ComputedFieldDataTable)(base.Tables["ComputedField"]));
            if ((initTable == true)) {
                if ((this.tableComputedField != null)) {
                    this.tableComputedField.InitVars();
                }
            }
            this.tableComputedFieldComputedField = ((eXPorter2DataSets.ds1.ComputedFieldComputedFieldDataTable)(base.Tables["ComputedFieldComputedField"]));
            if ((initTable == true)) {
                if ((this.tableComputedFieldComputedField != null)) {
                    this.tableComputedFieldComputedField.InitVars();
                }
            }
            this.tableComputedFieldVarRuntime = ((eXPorter2DataSets.ds1.ComputedFieldVarRuntimeDataTable)(base.Tables["ComputedFieldVarRuntime"]));
            if ((initTable == true)) {
                if ((this.tableComputedFieldVarRuntime != null)) {
                    this.tableComputedFieldVarRuntime.InitVars();
                }
            }
            this.tableComputedFieldReportColumn = ((eXPorter2DataSets.ds1.ComputedFieldReportColumnDataTable)(base.Tables["ComputedFieldReportColumn"]));
            if ((initTable == true)) {
                if ((this.tableComputedFieldReportColumn != null)) {
                    this.tableComputedFieldReportColumn.InitVars();
                }
            }
            this.tableComputedFieldVarPredefined = ((eXPorter2DataSets.ds1.ComputedFieldVarPredefinedDataTable)(base.Tables["ComputedFieldVarPredefined"]));
            if ((initTable == true)) {
                if ((this.tableComputedFieldVarPredefined != null)) {
                    this.tableComputedFieldVarPredefined.InitVars();
                }
            }
            this.tableEPAccess = ((eXPorter2DataSets.ds1.EPAccessDataTable)(base.Tables["EPAccess"]));
            if ((initTable == true)) {
                if ((this.tableEPAccess != null)) {
                    this.tableEPAccess.InitVars();
                }
            }
            this.tableEPCSV = ((eXPorter2DataSets.ds1.EPCSVDataTable)(base.Tables["EPCSV"]));
            if ((initTable == true)) {
                if ((this.tableEPCSV != null)) {
                    this.tableEPCSV.InitVars();
                }
            }
            this.tableEPExcel = ((eXPorter2DataSets.ds1.EPExcelDataTable)(base.Tables["EPExcel"]));
            if ((initTable == true)) {
                if ((this.tableEPExcel != null)) {
                    this.tableEPExcel.InitVars();
                }
            }
            this.tableEPHTML = ((eXPorter2DataSets.ds1.EPHTMLDataTable)(base.Tables["EPHTML"]));
            if ((initTable == true)) {
                if ((this.tableEPHTML != null)) {
                    this.tableEPHTML.InitVars();
                }
            }
            this.tableEPSQLServer = ((eXPorter2DataSets.ds1.EPSQLServerDataTable)(base.Tables["EPSQLServer"]));
            if ((initTable == true)) {
                if ((this.tableEPSQLServer != null)) {
                    this.tableEPSQLServer.InitVars();
                }
            }
            this.tableEPText = ((eXPorter2DataSets.ds1.EPTextDataTable)(base.Tables["EPText"]));
            if ((initTable == true)) {
                if ((this.tableEPText != null)) {
                    this.tableEPText.InitVars();
                }
            }
            this.tableEPXML = ((eXPorter2DataSets.ds1.EPXMLDataTable)(base.Tables["EPXML"]));
            if ((initTable == true)) {
                if ((this.tableEPXML != null)) {
                    this.tableEPXML.InitVars();
                }
            }
            this.tableFileCopy = ((eXPorter2DataSets.ds1.FileCopyDataTable)(base.Tables["FileCopy"]));
            if ((initTable == true)) {
                if ((this.tableFileCopy != null)) {
                    this.tableFileCopy.InitVars();
                }
            }
            this.tableEP = ((eXPorter2DataSets.ds1.EPDataTable)(base.Tables["EP"]));
            if ((initTable == true)) {
                if ((this.tableEP != null)) {
                    this.tableEP.InitVars();
                }
            }
            this.tableView = ((eXPorter2DataSets.ds1.ViewDataTable)(base.Tables["View"]));
            if ((initTable == true)) {
                if ((this.tableView != null)) {
                    this.tableView.InitVars();
                }
            }
            this.tableReportTable = ((eXPorter2DataSets.ds1.ReportTableDataTable)(base.Tables["ReportTable"]));
            if ((initTable == true)) {
                if ((this.tableReportTable != null)) {
                    this.tableReportTable.InitVars();
                }
            }
            this.tableLPLine = ((eXPorter2DataSets.ds1.LPLineDataTable)(base.Tables["LPLine"]));
            if ((initTable == true)) {
                if ((this.tableLPLine != null)) {
                    this.tableLPLine.InitVars();
                }
            }
            this.tableLPLineParamSystemProcParams = ((eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable)(base.Tables["LPLineParamSystemProcParams"]));
            if ((initTable == true)) {
                if ((this.tableLPLineParamSystemProcParams != null)) {
                    this.tableLPLineParamSystemProcParams.InitVars();
                }
            }
            this.tableLPLineParamEP = ((eXPorter2DataSets.ds1.LPLineParamEPDataTable)(base.Tables["LPLineParamEP"]));
            if ((initTable == true)) {
                if ((this.tableLPLineParamEP != null)) {
                    this.tableLPLineParamEP.InitVars();
                }
            }
            this.tableLPLineParamMacro = ((eXPorter2DataSets.ds1.LPLineParamMacroDataTable)(base.Tables["LPLineParamMacro"]));
            if ((initTable == true)) {
                if ((this.tableLPLineParamMacro != null)) {
                    this.tableLPLineParamMacro.InitVars();
                }
            }
            this.tableLPLineParamProcControl = ((eXPorter2DataSets.ds1.LPLineParamProcControlDataTable)(base.Tables["LPLineParamProcControl"]));
            if ((initTable == true)) {
                if ((this.tableLPLineParamProcControl != null)) {
                    this.tableLPLineParamProcControl.InitVars();
                }
            }
            this.tableLPLineParamSystemProc = ((eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable)(base.Tables["LPLineParamSystemProc"]));
            if ((initTable == true)) {
                if ((this.tableLPLineParamSystemProc != null)) {
                    this.tableLPLineParamSystemProc.InitVars();
                }
            }
            this.tableScheduleInstLPVariable = ((eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable)(base.Tables["ScheduleInstLPVariable"]));
            if ((initTable == true)) {
                if ((this.tableScheduleInstLPVariable != null)) {
                    this.tableScheduleInstLPVariable.InitVars();
                }
            }
            this.tableScheduleInstResults = ((eXPorter2DataSets.ds1.ScheduleInstResultsDataTable)(base.Tables["ScheduleInstResults"]));
            if ((initTable == true)) {
                if ((this.tableScheduleInstResults != null)) {
                    this.tableScheduleInstResults.InitVars();
                }
            }
            this.tableDashLP = ((eXPorter2DataSets.ds1.DashLPDataTable)(base.Tables["DashLP"]));
            if ((initTable == true)) {
                if ((this.tableDashLP != null)) {
                    this.tableDashLP.InitVars();
                }
            }
            this.tableDashType = ((eXPorter2DataSets.ds1.DashTypeDataTable)(base.Tables["DashType"]));
            if ((initTable == true)) {
                if ((this.tableDashType != null)) {
                    this.tableDashType.InitVars();
                }
            }
            this.tableDashlet = ((eXPorter2DataSets.ds1.DashletDataTable)(base.Tables["Dashlet"]));
            if ((initTable == true)) {
                if ((this.tableDashlet != null)) {
                    this.tableDashlet.InitVars();
                }
            }
            this.tableDashboard = ((eXPorter2DataSets.ds1.DashboardDataTable)(base.Tables["Dashboard"]));
            if ((initTable == true)) {
                if ((this.tableDashboard != null)) {
                    this.tableDashboard.InitVars();
                }
            }
            this.tableUserReportPreferences = ((eXPorter2DataSets.ds1.UserReportPreferencesDataTable)(base.Tables["UserReportPreferences"]));
            if ((initTable == true)) {
                if ((this.tableUserReportPreferences != null)) {
                    this.tableUserReportPreferences.InitVars();
                }
            }
            this.tableUserLPPreferences = ((eXPorter2DataSets.ds1.UserLPPreferencesDataTable)(base.Tables["UserLPPreferences"]));
            if ((initTable == true)) {
                if ((this.tableUserLPPreferences != null)) {
                    this.tableUserLPPreferences.InitVars();
                }
            }
            this.tableUserDefDict = ((eXPorter2DataSets.ds1.UserDefDictDataTable)(base.Tables["UserDefDict"]));
            if ((initTable == true)) {
                if ((this.tableUserDefDict != null)) {
                    this.tableUserDefDict.InitVars();
                }
            }
            this.tableVariableSequence = ((eXPorter2DataSets.ds1.VariableSequenceDataTable)(base.Tables["VariableSequence"]));
            if ((initTable == true)) {
                if ((this.tableVariableSequence != null)) {
                    this.tableVariableSequence.InitVars();
                }
            }
            this.tableScheduleDefLPVar = ((eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable)(base.Tables["ScheduleDefLPVar"]));
            if ((initTable == true)) {
                if ((this.tableScheduleDefLPVar != null)) {
                    this.tableScheduleDefLPVar.InitVars();
                }
            }
            this.tableScheduleExpand = ((eXPorter2DataSets.ds1.ScheduleExpandDataTable)(base.Tables["ScheduleExpand"]));
            if ((initTable == true)) {
                if ((this.tableScheduleExpand != null)) {
                    this.tableScheduleExpand.InitVars();
                }
            }
            this.relationFK_DictCriteria_DictColumn = this.Relations["FK_DictCriteria_DictColumn"];
            this.relationFK_Dictionary_CreatorName = this.Relations["FK_Dictionary_CreatorName"];
            this.relationFK_Dictionary_ModificatorName = this.Relations["FK_Dictionary_ModificatorName"];
            this.relationFK_DictTable_Dictionary = this.Relations["FK_DictTable_Dictionary"];
            this.relationFK_ProcessParam_Process = this.Relations["FK_ProcessParam_Process"];
            this.relationFK_Schedule_User = this.Relations["FK_Schedule_User"];
            this.relationFK_ScheduleInst_Schedule = this.Relations["FK_ScheduleInst_Schedule"];
            this.relationFK_ServerAddress_User = this.Relations["FK_ServerAddress_User"];
            this.relationFK_User_Usergroup = this.Relations["FK_User_Usergroup"];
            this.relationFK_DictColumn_DictTable = this.Relations["FK_DictColumn_DictTable"];
            this.relationFK_DictRelationDetails_DictRelation = this.Relations["FK_DictRelationDetails_DictRelation"];
            this.relationFK_DictRelationDetails_DictColumnPrimary = this.Relations["FK_DictRelationDetails_DictColumnPrimary"];
            this.relationFK_DictRelationDetails_DictColumnSecondary = this.Relations["FK_DictRelationDetails_DictColumnSecondary"];
            this.relationFK_DictRelation_DictTablePrimary = this.Relations["FK_DictRelation_DictTablePrimary"];
            this.relationFK_DictRelation_DictTableSecondary = this.Relations["FK_DictRelation_DictTableSecondary"];
            this.relationFK_ReportRelationDetails_ReportRelation = this.Relations["FK_ReportRelationDetails_ReportRelation"];
            this.relationFK_Schedule_LP = this.Relations["FK_Schedule_LP"];
            this.relationFK_LP_CreatorName = this.Relations["FK_LP_CreatorName"];
            this.relationFK_LP_LPType = this.Relations["FK_LP_LPType"];
            this.relationFK_LP_ModificatorName = this.Relations["FK_LP_ModificatorName"];
            this.relationFK_Report_User = this.Relations["FK_Report_User"];
            this.relationFK_Report_Dictionary = this.Relations["FK_Report_Dictionary"];
            this.relationFK_LPVariable_VarRuntime = this.Relations["FK_LPVariable_VarRuntime"];
            this.relationFK_ReportCriteria_VarRuntime = this.Relations["FK_ReportCriteria_VarRuntime"];
            this.relationFK_ReportCriteria_VarRuntimeMax = this.Relations["FK_ReportCriteria_VarRuntimeMax"];
            this.relationFK_ReportCriteria_VarRuntimeMin = this.Relations["FK_ReportCriteria_VarRuntimeMin"];
            this.relationFK_VarRuntime_DictColumn = this.Relations["FK_VarRuntime_DictColumn"];
            this.relationFK_VarRuntime_DictColumn1 = this.Relations["FK_VarRuntime_DictColumn1"];
            this.relationFK_VarRuntime_User = this.Relations["FK_VarRuntime_User"];
            this.relationFK_ReportCriteria_VarPredefined = this.Relations["FK_ReportCriteria_VarPredefined"];
            this.relationFK_ReportCriteria_VarPredefinedMax = this.Relations["FK_ReportCriteria_VarPredefinedMax"];
            this.relationFK_ReportCriteria_VarPredefinedMin = this.Relations["FK_ReportCriteria_VarPredefinedMin"];
            this.relationFK_ReportColumn_ReportColumn = this.Relations["FK_ReportColumn_ReportColumn"];
            this.relationFK_ReportRelationDetails_ReportColumn_Primary = this.Relations["FK_ReportRelationDetails_ReportColumn_Primary"];
            this.relationFK_ReportRelationDetails_ReportColumn_Secondary = this.Relations["FK_ReportRelationDetails_ReportColumn_Secondary"];
            this.relationFK_ReportCriteria_ReportColumn = this.Relations["FK_ReportCriteria_ReportColumn"];
            this.relationFK_ReportCriteria_ReportColumnList = this.Relations["FK_ReportCriteria_ReportColumnList"];
            this.relationFK_ReportCriteria_ReportColumnValue = this.Relations["FK_ReportCriteria_ReportColumnValue"];
            this.relationFK_ReportColumn_DictColumn = this.Relations["FK_ReportColumn_DictColumn"];
            this.relationFK_ReportColumn_ComputedField = this.Relations["FK_ReportColumn_ComputedField"];
            this.relationFK_ReportCriteria_ComputedField = this.Relations["FK_ReportCriteria_ComputedField"];
            this.relationFK_ComputedField_Report = this.Relations["FK_ComputedField_Report"];
            this.relationFK_VarPredefined_Creator = this.Relations["FK_VarPredefined_Creator"];
            this.relationFK_VarPredefined_Owner = this.Relations["FK_VarPredefined_Owner"];
            this.relationFK_VarRuntime_Owner = this.Relations["FK_VarRuntime_Owner"];
            this.relationFK_ComputedFieldComputedField_ComputedField = this.Relations["FK_ComputedFieldComputedField_ComputedField"];
            this.relationFK_ComputedFieldComputedField_ComputedField1 = this.Relations["FK_ComputedFieldComputedField_ComputedField1"];
            this.relationFK_ComputedFieldVarRuntime_ComputedField = this.Relations["FK_ComputedFieldVarRuntime_ComputedField"];
            this.relationFK_ComputedFieldVarRuntime_VarRuntime = this.Relations["FK_ComputedFieldVarRuntime_VarRuntime"];
            this.relationFK_ComputedFieldReportColumn_ComputedField = this.Relations["FK_ComputedFieldReportColumn_ComputedField"];
            this.relationFK_ComputedFieldReportColumn_ReportColumn = this.Relations["FK_ComputedFieldReportColumn_ReportColumn"];
            this.relationFK_ComputedFieldVarPredefined_ComputedField = this.Relations["FK_ComputedFieldVarPredefined_ComputedField"];
            this.relationFK_ComputedFieldVarPredefined_VarPredefined = this.Relations["FK_ComputedFieldVarPredefined_VarPredefined"];
            this.relationFK_EPAccess_Report = this.Relations["FK_EPAccess_Report"];
            this.relationFK_EPCSV_Report = this.Relations["FK_EPCSV_Report"];
            this.relationFK_EPExcel_Report = this.Relations["FK_EPExcel_Report"];
            this.relationFK_EPHTML_Report = this.Relations["FK_EPHTML_Report"];
            this.relationFK_EPSQLServer_Report = this.Relations["FK_EPSQLServer_Report"];
            this.relationFK_EPText_Report = this.Relations["FK_EPText_Report"];
            this.relationFK_EPXML_Report = this.Relations["FK_EPXML_Report"];
            this.relationFK_FileCopy_Report = this.Relations["FK_FileCopy_Report"];
            this.relationFK_FileCopy_User = this.Relations["FK_FileCopy_User"];
            this.relationFK_EP_EPType = this.Relations["FK_EP_EPType"];
            this.relationFK_EP_Report = this.Relations["FK_EP_Report"];
            this.relationFK_View_Report = this.Relations["FK_View_Report"];
            this.relationFK_ReportColumn_ReportTable = this.Relations["FK_ReportColumn_ReportTable"];
            this.relationFK_ReportRelation_ReportTable_Primary = this.Relations["FK_ReportRelation_ReportTable_Primary"];
            this.relationFK_ReportRelation_ReportTable_Secondary = this.Relations["FK_ReportRelation_ReportTable_Secondary"];
            this.relationFK_ReportTable_DictTable = this.Relations["FK_ReportTable_DictTable"];
            this.relationFK_ReportTable_Report = this.Relations["FK_ReportTable_Report"];
            this.relationFK_Process_User = this.Relations["FK_Process_User"];
            this.relationFK_LPLineParam_LPLine = this.Relations["FK_LPLineParam_LPLine"];
            this.relationFK_LPLineParamEP_LPLine = this.Relations["FK_LPLineParamEP_LPLine"];
            this.relationFK_LPLineParamMacro_LPLine = this.Relations["FK_LPLineParamMacro_LPLine"];
            this.relationFK_LPLineParamProcControl_LPLine = this.Relations["FK_LPLineParamProcControl_LPLine"];
            this.relationFK_LPLineParamSystemProc_LPLine = this.Relations["FK_LPLineParamSystemProc_LPLine"];
            this.relationFK_LPVariable_LPLine = this.Relations["FK_LPVariable_LPLine"];
            this.relationFK_LPLine_LP = this.Relations["FK_LPLine_LP"];
            this.relationFK_LPLineParamEP_Report = this.Relations["FK_LPLineParamEP_Report"];
            this.relationFK_LPLineParamSystemProc_Process = this.Relations["FK_LPLineParamSystemProc_Process"];
            this.relationFK_ScheduleInstParams_LPLine = this.Relations["FK_ScheduleInstParams_LPLine"];
            this.relationFK_ScheduleInstParams_ScheduleInst = this.Relations["FK_ScheduleInstParams_ScheduleInst"];
            this.relationFK_ScheduleInstParams_VarRuntime = this.Relations["FK_ScheduleInstParams_VarRuntime"];
            this.relationFK_ScheduleInstResults_ScheduleInst = this.Relations["FK_ScheduleInstResults_ScheduleInst"];
            this.relationFK_DashLP_LP = this.Relations["FK_DashLP_LP"];
            this.relationFK_UserDashboard = this.Relations["FK_UserDashboard"];
            this.relationFK_DashLP_Dashboard = this.Relations["FK_DashLP_Dashboard"];
            this.relationFK_Dashlet_Dashboard = this.Relations["FK_Dashlet_Dashboard"];
            this.relationFK_Dashboard_CreatorName = this.Relations["FK_Dashboard_CreatorName"];
            this.relationFK_Dashboard_DashType = this.Relations["FK_Dashboard_DashType"];
            this.relationFK_Dashboard_ModificatorName = this.Relations["FK_Dashboard_ModificatorName"];
            this.relationFK_UserReportPreferences_Report = this.Relations["FK_UserReportPreferences_Report"];
            this.relationFK_UserReportPreferences_User = this.Relations["FK_UserReportPreferences_User"];
            this.relationFK_UserLPPreferences_LP = this.Relations["FK_UserLPPreferences_LP"];
            this.relationFK_UserLPPreferences_User = this.Relations["FK_UserLPPreferences_User"];
            this.relationFK_UserDefDict_Dictionary = this.Relations["FK_UserDefDict_Dictionary"];
            this.relationFK_UserDefDict_User = this.Relations["FK_UserDefDict_User"];
            this.relationFK_VariableSequence_EP = this.Relations["FK_VariableSequence_EP"];
            this.relationFK_VariableSequence_VarRuntime = this.Relations["FK_VariableSequence_VarRuntime"];
        }
    }
}
