#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet {
        #region Typed Data Set Initialization
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private void InitClass() {
            this.DataSetName = "ds1";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ds1.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            tableDictColumn = new DictColumnDataTable();
            base.Tables.Add(tableDictColumn);
            tableDictCriteria = new DictCriteriaDataTable();
            base.Tables.Add(tableDictCriteria);
            tableDictionary = new DictionaryDataTable();
            base.Tables.Add(tableDictionary);
            tableDictTable = new DictTableDataTable();
            base.Tables.Add(tableDictTable);
            tableEPType = new EPTypeDataTable();
            base.Tables.Add(tableEPType);
            tableLPType = new LPTypeDataTable();
            base.Tables.Add(tableLPType);
            tableLPVariable = new LPVariableDataTable();
            base.Tables.Add(tableLPVariable);
            tableProcess = new ProcessDataTable();
            base.Tables.Add(tableProcess);
            tableProcessParam = new ProcessParamDataTable();
            base.Tables.Add(tableProcessParam);
            tableReport = new ReportDataTable();
            base.Tables.Add(tableReport);
            tableReportColumn = new ReportColumnDataTable();
            base.Tables.Add(tableReportColumn);
            tableSchedule = new ScheduleDataTable();
            base.Tables.Add(tableSchedule);
            tableScheduleInst = new ScheduleInstDataTable();
            base.Tables.Add(tableScheduleInst);
            tableServerAddress = new ServerAddressDataTable();
            base.Tables.Add(tableServerAddress);
            tableUser = new UserDataTable();
            base.Tables.Add(tableUser);
            tableUsergroup = new UsergroupDataTable();
            base.Tables.Add(tableUsergroup);
            tableDictRelationDetails = new DictRelationDetailsDataTable();
            base.Tables.Add(tableDictRelationDetails);
            tableDictRelation = new DictRelationDataTable();
            base.Tables.Add(tableDictRelation);
            tableReportRelation = new ReportRelationDataTable();
            base.Tables.Add(tableReportRelation);
            tableReportRelationDetails = new ReportRelationDetailsDataTable();
            base.Tables.Add(tableReportRelationDetails);
            tableLP = new LPDataTable();
            base.Tables.Add(tableLP);
            tableReportCriteria = new ReportCriteriaDataTable();
            base.Tables.Add(tableReportCriteria);
            tableVarRuntime = new VarRuntimeDataTable();
            base.Tables.Add(tableVarRuntime);
            tableVarPredefined = new VarPredefinedDataTable();
            base.Tables.Add(tableVarPredefined);
            tableComputedField = new ComputedFieldDataTable();
            base.Tables.Add(tableComputedField);
            tableComputedFieldComputedField = new ComputedFieldComputedFieldDataTable();
            base.Tables.Add(tableComputedFieldComputedField);
            tableComputedFieldVarRuntime = new ComputedFieldVarRuntimeDataTable();
            base.Tables.Add(tableComputedFieldVarRuntime);
            tableComputedFieldReportColumn = new ComputedFieldReportColumnDataTable();
            base.Tables.Add(tableComputedFieldReportColumn);
            tableComputedFieldVarPredefined = new ComputedFieldVarPredefinedDataTable();
            base.Tables.Add(tableComputedFieldVarPredefined);
            tableEPAccess = new EPAccessDataTable();
            base.Tables.Add(tableEPAccess);
            tableEPCSV = new EPCSVDataTable();
            base.Tables.Add(tableEPCSV);
            tableEPExcel = new EPExcelDataTable();
            base.Tables.Add(tableEPExcel);
            tableEPHTML = new EPHTMLDataTable();
            base.Tables.Add(tableEPHTML);
            tableEPSQLServer = new EPSQLServerDataTable();
            base.Tables.Add(tableEPSQLServer);
            tableEPText = new EPTextDataTable();
            base.Tables.Add(tableEPText);
            tableEPXML = new EPXMLDataTable();
            base.Tables.Add(tableEPXML);
            tableFileCopy = new FileCopyDataTable();
            base.Tables.Add(tableFileCopy);
            tableEP = new EPDataTable();
            base.Tables.Add(tableEP);
            tableView = new ViewDataTable();
            base.Tables.Add(tableView);
            tableReportTable = new ReportTableDataTable();
            base.Tables.Add(tableReportTable);
            tableLPLine = new LPLineDataTable();
            base.Tables.Add(tableLPLine);
            tableLPLineParamSystemProcParams = new LPLineParamSystemProcParamsDataTable();
            base.Tables.Add(tableLPLineParamSystemProcParams);
            tableLPLineParamEP = new LPLineParamEPDataTable();
            base.Tables.Add(tableLPLineParamEP);
            tableLPLineParamMacro = new LPLineParamMacroDataTable();
            base.Tables.Add(tableLPLineParamMacro);
            tableLPLineParamProcControl = new LPLineParamProcControlDataTable();
            base.Tables.Add(tableLPLineParamProcControl);
            tableLPLineParamSystemProc = new LPLineParamSystemProcDataTable();
            base.Tables.Add(tableLPLineParamSystemProc);
            tableScheduleInstLPVariable = new ScheduleInstLPVariableDataTable();
            base.Tables.Add(tableScheduleInstLPVariable);
            tableScheduleInstResults = new ScheduleInstResultsDataTable();
            base.Tables.Add(tableScheduleInstResults);
            tableDashLP = new DashLPDataTable();
            base.Tables.Add(tableDashLP);
            tableDashType = new DashTypeDataTable();
            base.Tables.Add(tableDashType);
            tableDashlet = new DashletDataTable();
            base.Tables.Add(tableDashlet);
            tableDashboard = new DashboardDataTable();
            base.Tables.Add(tableDashboard);
            tableUserReportPreferences = new UserReportPreferencesDataTable();
            base.Tables.Add(tableUserReportPreferences);
            tableUserLPPreferences = new UserLPPreferencesDataTable();
            base.Tables.Add(tableUserLPPreferences);
            tableUserDefDict = new UserDefDictDataTable();
            base.Tables.Add(tableUserDefDict);
            tableVariableSequence = new VariableSequenceDataTable();
            base.Tables.Add(tableVariableSequence);
            tableScheduleDefLPVar = new ScheduleDefLPVarDataTable();
            base.Tables.Add(tableScheduleDefLPVar);
            tableScheduleExpand = new ScheduleExpandDataTable();
            base.Tables.Add(tableScheduleExpand);
            this.relationFK_DictCriteria_DictColumn = new global::System.Data.DataRelation("FK_DictCriteria_DictColumn", new global::System.Data.DataColumn[] {
                        this.tableDictColumn.IDDictColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictCriteria.IDDictColumnColumn}, false);
            this.Relations.Add(this.relationFK_DictCriteria_DictColumn);
            this.relationFK_Dictionary_CreatorName = new global::System.Data.DataRelation("FK_Dictionary_CreatorName", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictionary.CreatorNameColumn}, false);
            this.Relations.Add(this.relationFK_Dictionary_CreatorName);
            this.relationFK_Dictionary_ModificatorName = new global::System.Data.DataRelation("FK_Dictionary_ModificatorName", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictionary.ModificatorNameColumn}, false);
            this.Relations.Add(this.relationFK_Dictionary_ModificatorName);
            this.relationFK_DictTable_Dictionary = new global::System.Data.DataRelation("FK_DictTable_Dictionary", new global::System.Data.DataColumn[] {
                        this.tableDictionary.DictNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictTable.DictNameColumn}, false);
            this.Relations.Add(this.relationFK_DictTable_Dictionary);
            this.relationFK_ProcessParam_Process = new global::System.Data.DataRelation("FK_ProcessParam_Process", new global::System.Data.DataColumn[] {
                        this.tableProcess.IDProcessColumn}, new global::System.Data.DataColumn[] {
                        this.tableProcessParam.IDProcessColumn}, false);
            this.Relations.Add(this.relationFK_ProcessParam_Process);
            this.relationFK_Schedule_User = new global::System.Data.DataRelation("FK_Schedule_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableSchedule.UserNameColumn}, false);
            this.Relations.Add(this.relationFK_Schedule_User);
            this.relationFK_ScheduleInst_Schedule = new global::System.Data.DataRelation("FK_ScheduleInst_Schedule", new global::System.Data.DataColumn[] {
                        this.tableSchedule.IDScheduleColumn}, new global::System.Data.DataColumn[] {
                        this.tableScheduleInst.IDScheduleColumn}, false);
            this.Relations.Add(this.relationFK_ScheduleInst_Schedule);
            this.relationFK_ServerAddress_User = new global::System.Data.DataRelation("FK_ServerAddress_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableServerAddress.UserNameColumn}, false);
            this.Relations.Add(this.relationFK_ServerAddress_User);
            this.relationFK_User_Usergroup = new global::System.Data.DataRelation("FK_User_Usergroup", new global::System.Data.DataColumn[] {
                        this.tableUsergroup.UsergroupNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUser.UsergroupNameColumn}, false);
            this.Relations.Add(this.relationFK_User_Usergroup);
            this.relationFK_DictColumn_DictTable = new global::System.Data.DataRelation("FK_DictColumn_DictTable", new global::System.Data.DataColumn[] {
                        this.tableDictTable.IDDictTableColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictColumn.IDDictTableColumn}, false);
            this.Relations.Add(this.relationFK_DictColumn_DictTable);
            this.relationFK_DictRelationDetails_DictRelation = new global::System.Data.DataRelation("FK_DictRelationDetails_DictRelation", new global::System.Data.DataColumn[] {
                        this.tableDictRelation.IDDictRelationColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictRelationDetails.IDDictRelationColumn}, false);
            this.Relations.Add(this.relationFK_DictRelationDetails_DictRelation);
            this.relationFK_DictRelationDetails_DictColumnPrimary = new global::System.Data.DataRelation("FK_DictRelationDetails_DictColumnPrimary", new global::System.Data.DataColumn[] {
                        this.tableDictColumn.IDDictColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictRelationDetails.IDColumnPrimaryColumn}, false);
            this.Relations.Add(this.relationFK_DictRelationDetails_DictColumnPrimary);
            this.relationFK_DictRelationDetails_DictColumnSecondary = new global::System.Data.DataRelation("FK_DictRelationDetails_DictColumnSecondary", new global::System.Data.DataColumn[] {
                        this.tableDictColumn.IDDictColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictRelationDetails.IDColumnSecondaryColumn}, false);
            this.Relations.Add(this.relationFK_DictRelationDetails_DictColumnSecondary);
            this.relationFK_DictRelation_DictTablePrimary = new global::System.Data.DataRelation("FK_DictRelation_DictTablePrimary", new global::System.Data.DataColumn[] {
                        this.tableDictTable.IDDictTableColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictRelation.IDTablePrimaryColumn}, false);
            this.Relations.Add(this.relationFK_DictRelation_DictTablePrimary);
            this.relationFK_DictRelation_DictTableSecondary = new global::System.Data.DataRelation("FK_DictRelation_DictTableSecondary", new global::System.Data.DataColumn[] {
                        this.tableDictTable.IDDictTableColumn}, new global::System.Data.DataColumn[] {
                        this.tableDictRelation.IDTableSecondaryColumn}, false);
            this.Relations.Add(this.relationFK_DictRelation_DictTableSecondary);
            this.relationFK_ReportRelationDetails_ReportRelation = new global::System.Data.DataRelation("FK_ReportRelationDetails_ReportRelation", new global::System.Data.DataColumn[] {
                        this.tableReportRelation.IDReportRelationColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportRelationDetails.IDReportRelationColumn}, false);
            this.Relations.Add(this.relationFK_ReportRelationDetails_ReportRelation);
            this.relationFK_Schedule_LP = new global::System.Data.DataRelation("FK_Schedule_LP", new global::System.Data.DataColumn[] {
                        this.tableLP.LPNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableSchedule.LPNameColumn}, false);
            this.Relations.Add(this.relationFK_Schedule_LP);
            this.relationFK_LP_CreatorName = new global::System.Data.DataRelation("FK_LP_CreatorName", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableLP.CreatorNameColumn}, false);
            this.Relations.Add(this.relationFK_LP_CreatorName);
            this.relationFK_LP_LPType = new global::System.Data.DataRelation("FK_LP_LPType", new global::System.Data.DataColumn[] {
                        this.tableLPType.LPTypeNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableLP.LPTypeNameColumn}, false);
            this.Relations.Add(this.relationFK_LP_LPType);
            this.relationFK_LP_ModificatorName = new global::System.Data.DataRelation("FK_LP_ModificatorName", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableLP.ModificatorNameColumn}, false);
            this.Relations.Add(this.relationFK_LP_ModificatorName);
            this.relationFK_Report_User = new global::System.Data.DataRelation("FK_Report_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableReport.CreatorNameColumn}, false);
            this.Relations.Add(this.relationFK_Report_User);
            this.relationFK_Report_Dictionary = new global::System.Data.DataRelation("FK_Report_Dictionary", new global::System.Data.DataColumn[] {
                        this.tableDictionary.DictNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableReport.DictNameColumn}, false);
            this.Relations.Add(this.relationFK_Report_Dictionary);
            this.relationFK_LPVariable_VarRuntime = new global::System.Data.DataRelation("FK_LPVariable_VarRuntime", new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDVarRuntimeColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPVariable.IDVarRuntimeColumn}, false);
            this.Relations.Add(this.relationFK_LPVariable_VarRuntime);
            this.relationFK_ReportCriteria_VarRuntime = new global::System.Data.DataRelation("FK_ReportCriteria_VarRuntime", new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDVarRuntimeColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDVarRuntimeColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_VarRuntime);
            this.relationFK_ReportCriteria_VarRuntimeMax = new global::System.Data.DataRelation("FK_ReportCriteria_VarRuntimeMax", new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDVarRuntimeColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDVarRuntimeMaxColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_VarRuntimeMax);
            this.relationFK_ReportCriteria_VarRuntimeMin = new global::System.Data.DataRelation("FK_ReportCriteria_VarRuntimeMin", new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDVarRuntimeColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDVarRuntimeMinColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_VarRuntimeMin);
            this.relationFK_VarRuntime_DictColumn = new global::System.Data.DataRelation("FK_VarRuntime_DictColumn", new global::System.Data.DataColumn[] {
                        this.tableDictColumn.IDDictColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDDictColumn_valueColumn}, false);
            this.Relations.Add(this.relationFK_VarRuntime_DictColumn);
            this.relationFK_VarRuntime_DictColumn1 = new global::System.Data.DataRelation("FK_VarRuntime_DictColumn1", new global::System.Data.DataColumn[] {
                        this.tableDictColumn.IDDictColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDDictColumn_descColumn}, false);
            this.Relations.Add(this.relationFK_VarRuntime_DictColumn1);
            this.relationFK_VarRuntime_User = new global::System.Data.DataRelation("FK_VarRuntime_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.CreatorNameColumn}, false);
            this.Relations.Add(this.relationFK_VarRuntime_User);
            this.relationFK_ReportCriteria_VarPredefined = new global::System.Data.DataRelation("FK_ReportCriteria_VarPredefined", new global::System.Data.DataColumn[] {
                        this.tableVarPredefined.IDVarPredefinedColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDVarPredefinedColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_VarPredefined);
            this.relationFK_ReportCriteria_VarPredefinedMax = new global::System.Data.DataRelation("FK_ReportCriteria_VarPredefinedMax", new global::System.Data.DataColumn[] {
                        this.tableVarPredefined.IDVarPredefinedColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDVarPredefinedMaxColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_VarPredefinedMax);
            this.relationFK_ReportCriteria_VarPredefinedMin = new global::System.Data.DataRelation("FK_ReportCriteria_VarPredefinedMin", new global::System.Data.DataColumn[] {
                        this.tableVarPredefined.IDVarPredefinedColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDVarPredefinedMinColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_VarPredefinedMin);
            this.relationFK_ReportColumn_ReportColumn = new global::System.Data.DataRelation("FK_ReportColumn_ReportColumn", new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDReportColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDViewReportColumnColumn}, false);
            this.Relations.Add(this.relationFK_ReportColumn_ReportColumn);
            this.relationFK_ReportRelationDetails_ReportColumn_Primary = new global::System.Data.DataRelation("FK_ReportRelationDetails_ReportColumn_Primary", new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDReportColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportRelationDetails.IDReportColumnPrimaryColumn}, false);
            this.Relations.Add(this.relationFK_ReportRelationDetails_ReportColumn_Primary);
            this.relationFK_ReportRelationDetails_ReportColumn_Secondary = new global::System.Data.DataRelation("FK_ReportRelationDetails_ReportColumn_Secondary", new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDReportColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportRelationDetails.IDReportColumnSecondaryColumn}, false);
            this.Relations.Add(this.relationFK_ReportRelationDetails_ReportColumn_Secondary);
            this.relationFK_ReportCriteria_ReportColumn = new global::System.Data.DataRelation("FK_ReportCriteria_ReportColumn", new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDReportColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDReportColumnColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_ReportColumn);
            this.relationFK_ReportCriteria_ReportColumnList = new global::System.Data.DataRelation("FK_ReportCriteria_ReportColumnList", new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDReportColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDReportColumn_listColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_ReportColumnList);
            this.relationFK_ReportCriteria_ReportColumnValue = new global::System.Data.DataRelation("FK_ReportCriteria_ReportColumnValue", new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDReportColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDReportColumnValueColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_ReportColumnValue);
            this.relationFK_ReportColumn_DictColumn = new global::System.Data.DataRelation("FK_ReportColumn_DictColumn", new global::System.Data.DataColumn[] {
                        this.tableDictColumn.IDDictColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDDictColumnColumn}, false);
            this.Relations.Add(this.relationFK_ReportColumn_DictColumn);
            this.relationFK_ReportColumn_ComputedField = new global::System.Data.DataRelation("FK_ReportColumn_ComputedField", new global::System.Data.DataColumn[] {
                        this.tableComputedField.IDComputedFieldColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDComputedFieldColumn}, false);
            this.Relations.Add(this.relationFK_ReportColumn_ComputedField);
            this.relationFK_ReportCriteria_ComputedField = new global::System.Data.DataRelation("FK_ReportCriteria_ComputedField", new global::System.Data.DataColumn[] {
                        this.tableComputedField.IDComputedFieldColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportCriteria.IDComputedFieldColumn}, false);
            this.Relations.Add(this.relationFK_ReportCriteria_ComputedField);
            this.relationFK_ComputedField_Report = new global::System.Data.DataRelation("FK_ComputedField_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedField.IDReportColumn}, false);
            this.Relations.Add(this.relationFK_ComputedField_Report);
            this.relationFK_VarPredefined_Creator = new global::System.Data.DataRelation("FK_VarPredefined_Creator", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableVarPredefined.CreatorNameColumn}, false);
            this.Relations.Add(this.relationFK_VarPredefined_Creator);
            this.relationFK_VarPredefined_Owner = new global::System.Data.DataRelation("FK_VarPredefined_Owner", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableVarPredefined.OwnerNameColumn}, false);
            this.Relations.Add(this.relationFK_VarPredefined_Owner);
            this.relationFK_VarRuntime_Owner = new global::System.Data.DataRelation("FK_VarRuntime_Owner", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.OwnerNameColumn}, false);
            this.Relations.Add(this.relationFK_VarRuntime_Owner);
            this.relationFK_ComputedFieldComputedField_ComputedField = new global::System.Data.DataRelation("FK_ComputedFieldComputedField_ComputedField", new global::System.Data.DataColumn[] {
                        this.tableComputedField.IDComputedFieldColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedFieldComputedField.IDComputedFieldColumn}, false);
            this.Relations.Add(this.relationFK_ComputedFieldComputedField_ComputedField);
            this.relationFK_ComputedFieldComputedField_ComputedField1 = new global::System.Data.DataRelation("FK_ComputedFieldComputedField_ComputedField1", new global::System.Data.DataColumn[] {
                        this.tableComputedField.IDComputedFieldColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedFieldComputedField.IDComputedFieldUsedColumn}, false);
            this.Relations.Add(this.relationFK_ComputedFieldComputedField_ComputedField1);
            this.relationFK_ComputedFieldVarRuntime_ComputedField = new global::System.Data.DataRelation("FK_ComputedFieldVarRuntime_ComputedField", new global::System.Data.DataColumn[] {
                        this.tableComputedField.IDComputedFieldColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedFieldVarRuntime.IDComputedFieldColumn}, false);
            this.Relations.Add(this.relationFK_ComputedFieldVarRuntime_ComputedField);
            this.relationFK_ComputedFieldVarRuntime_VarRuntime = new global::System.Data.DataRelation("FK_ComputedFieldVarRuntime_VarRuntime", new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDVarRuntimeColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedFieldVarRuntime.IDVarRuntimeColumn}, false);
            this.Relations.Add(this.relationFK_ComputedFieldVarRuntime_VarRuntime);
            this.relationFK_ComputedFieldReportColumn_ComputedField = new global::System.Data.DataRelation("FK_ComputedFieldReportColumn_ComputedField", new global::System.Data.DataColumn[] {
                        this.tableComputedField.IDComputedFieldColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedFieldReportColumn.IDComputedFieldColumn}, false);
            this.Relations.Add(this.relationFK_ComputedFieldReportColumn_ComputedField);
            this.relationFK_ComputedFieldReportColumn_ReportColumn = new global::System.Data.DataRelation("FK_ComputedFieldReportColumn_ReportColumn", new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDReportColumnColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedFieldReportColumn.IDReportColumnColumn}, false);
            this.Relations.Add(this.relationFK_ComputedFieldReportColumn_ReportColumn);
            this.relationFK_ComputedFieldVarPredefined_ComputedField = new global::System.Data.DataRelation("FK_ComputedFieldVarPredefined_ComputedField", new global::System.Data.DataColumn[] {
                        this.tableComputedField.IDComputedFieldColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedFieldVarPredefined.IDComputedFieldColumn}, false);
            this.Relations.Add(this.relationFK_ComputedFieldVarPredefined_ComputedField);
            this.relationFK_ComputedFieldVarPredefined_VarPredefined = new global::System.Data.DataRelation("FK_ComputedFieldVarPredefined_VarPredefined", new global::System.Data.DataColumn[] {
                        this.tableVarPredefined.IDVarPredefinedColumn}, new global::System.Data.DataColumn[] {
                        this.tableComputedFieldVarPredefined.IDVarPredefinedColumn}, false);
            this.Relations.Add(this.relationFK_ComputedFieldVarPredefined_VarPredefined);
            this.relationFK_EPAccess_Report = new global::System.Data.DataRelation("FK_EPAccess_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableEPAccess.EPIDReportColumn}, false);
            this.Relations.Add(this.relationFK_EPAccess_Report);
            this.relationFK_EPCSV_Report = new global::System.Data.DataRelation("FK_EPCSV_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableEPCSV.EPIDReportColumn}, false);
            this.Relations.Add(this.relationFK_EPCSV_Report);
            this.relationFK_EPExcel_Report = new global::System.Data.DataRelation("FK_EPExcel_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableEPExcel.EPIDReportColumn}, false);
            this.Relations.Add(this.relationFK_EPExcel_Report);
            this.relationFK_EPHTML_Report = new global::System.Data.DataRelation("FK_EPHTML_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableEPHTML.EPIDReportColumn}, false);
            this.Relations.Add(this.relationFK_EPHTML_Report);
            this.relationFK_EPSQLServer_Report = new global::System.Data.DataRelation("FK_EPSQLServer_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableEPSQLServer.EPIDReportColumn}, false);
            this.Relations.Add(this.relationFK_EPSQLServer_Report);
            this.relationFK_EPText_Report = new global::System.Data.DataRelation("FK_EPText_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableEPText.EPIDReportColumn}, false);
            this.Relations.Add(this.relationFK_EPText_Report);
            this.relationFK_EPXML_Report = new global::System.Data.DataRelation("FK_EPXML_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableEPXML.EPIDReportColumn}, false);
            this.Relations.Add(this.relationFK_EPXML_Report);
            this.relationFK_FileCopy_Report = new global::System.Data.DataRelation("FK_FileCopy_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableFileCopy.EPIDReportColumn}, false);
            this.Relations.Add(this.relationFK_FileCopy_Report);
            this.relationFK_FileCopy_User = new global::System.Data.DataRelation("FK_FileCopy_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableFileCopy.UserNameColumn}, false);
            this.Relations.Add(this.relationFK_FileCopy_User);
            this.relationFK_EP_EPType = new global::System.Data.DataRelation("FK_EP_EPType", new global::System.Data.DataColumn[] {
                        this.tableEPType.EPTypeNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableEP.EPTypeNameColumn}, false);
            this.Relations.Add(this.relationFK_EP_EPType);
            this.relationFK_EP_Report = new global::System.Data.DataRelation("FK_EP_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableEP.IDReportColumn}, false);
            this.Relations.Add(this.relationFK_EP_Report);
            this.relationFK_View_Report = new global::System.Data.DataRelation("FK_View_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableView.IDReportColumn}, false);
            this.Relations.Add(this.relationFK_View_Report);
            this.relationFK_ReportColumn_ReportTable = new global::System.Data.DataRelation("FK_ReportColumn_ReportTable", new global::System.Data.DataColumn[] {
                        this.tableReportTable.IDReportTableColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportColumn.IDReportTableColumn}, false);
            this.Relations.Add(this.relationFK_ReportColumn_ReportTable);
            this.relationFK_ReportRelation_ReportTable_Primary = new global::System.Data.DataRelation("FK_ReportRelation_ReportTable_Primary", new global::System.Data.DataColumn[] {
                        this.tableReportTable.IDReportTableColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportRelation.IDReportTablePrimaryColumn}, false);
            this.Relations.Add(this.relationFK_ReportRelation_ReportTable_Primary);
            this.relationFK_ReportRelation_ReportTable_Secondary = new global::System.Data.DataRelation("FK_ReportRelation_ReportTable_Secondary", new global::System.Data.DataColumn[] {
                        this.tableReportTable.IDReportTableColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportRelation.IDReportTableSecondaryColumn}, false);
            this.Relations.Add(this.relationFK_ReportRelation_ReportTable_Secondary);
            this.relationFK_ReportTable_DictTable = new global::System.Data.DataRelation("FK_ReportTable_DictTable", new global::System.Data.DataColumn[] {
                        this.tableDictTable.IDDictTableColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportTable.IDDictTableColumn}, false);
            this.Relations.Add(this.relationFK_ReportTable_DictTable);
            this.relationFK_ReportTable_Report = new global::System.Data.DataRelation("FK_ReportTable_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableReportTable.IDReportColumn}, false);
            this.Relations.Add(this.relationFK_ReportTable_Report);
            this.relationFK_Process_User = new global::System.Data.DataRelation("FK_Process_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableProcess.CreatorNameColumn}, false);
            this.Relations.Add(this.relationFK_Process_User);
            this.relationFK_LPLineParam_LPLine = new global::System.Data.DataRelation("FK_LPLineParam_LPLine", new global::System.Data.DataColumn[] {
                        this.tableLPLine.IDLPLineColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPLineParamSystemProcParams.IDLPLineColumn}, false);
            this.Relations.Add(this.relationFK_LPLineParam_LPLine);
            this.relationFK_LPLineParamEP_LPLine = new global::System.Data.DataRelation("FK_LPLineParamEP_LPLine", new global::System.Data.DataColumn[] {
                        this.tableLPLine.IDLPLineColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPLineParamEP.IDLPLineColumn}, false);
            this.Relations.Add(this.relationFK_LPLineParamEP_LPLine);
            this.relationFK_LPLineParamMacro_LPLine = new global::System.Data.DataRelation("FK_LPLineParamMacro_LPLine", new global::System.Data.DataColumn[] {
                        this.tableLPLine.IDLPLineColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPLineParamMacro.IDLPLineColumn}, false);
            this.Relations.Add(this.relationFK_LPLineParamMacro_LPLine);
            this.relationFK_LPLineParamProcControl_LPLine = new global::System.Data.DataRelation("FK_LPLineParamProcControl_LPLine", new global::System.Data.DataColumn[] {
                        this.tableLPLine.IDLPLineColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPLineParamProcControl.IDLPLineColumn}, false);
            this.Relations.Add(this.relationFK_LPLineParamProcControl_LPLine);
            this.relationFK_LPLineParamSystemProc_LPLine = new global::System.Data.DataRelation("FK_LPLineParamSystemProc_LPLine", new global::System.Data.DataColumn[] {
                        this.tableLPLine.IDLPLineColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPLineParamSystemProc.IDLPLineColumn}, false);
            this.Relations.Add(this.relationFK_LPLineParamSystemProc_LPLine);
            this.relationFK_LPVariable_LPLine = new global::System.Data.DataRelation("FK_LPVariable_LPLine", new global::System.Data.DataColumn[] {
                        this.tableLPLine.IDLPLineColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPVariable.IDLPLineColumn}, false);
            this.Relations.Add(this.relationFK_LPVariable_LPLine);
            this.relationFK_LPLine_LP = new global::System.Data.DataRelation("FK_LPLine_LP", new global::System.Data.DataColumn[] {
                        this.tableLP.LPNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPLine.LPNameColumn}, false);
            this.Relations.Add(this.relationFK_LPLine_LP);
            this.relationFK_LPLineParamEP_Report = new global::System.Data.DataRelation("FK_LPLineParamEP_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPLineParamEP.IDReportColumn}, false);
            this.Relations.Add(this.relationFK_LPLineParamEP_Report);
            this.relationFK_LPLineParamSystemProc_Process = new global::System.Data.DataRelation("FK_LPLineParamSystemProc_Process", new global::System.Data.DataColumn[] {
                        this.tableProcess.IDProcessColumn}, new global::System.Data.DataColumn[] {
                        this.tableLPLineParamSystemProc.IDProcessColumn}, false);
            this.Relations.Add(this.relationFK_LPLineParamSystemProc_Process);
            this.relationFK_ScheduleInstParams_LPLine = new global::System.Data.DataRelation("FK_ScheduleInstParams_LPLine", new global::System.Data.DataColumn[] {
                        this.tableLPLine.IDLPLineColumn}, new global::System.Data.DataColumn[] {
                        this.tableScheduleInstLPVariable.IDLPLineColumn}, false);
            this.Relations.Add(this.relationFK_ScheduleInstParams_LPLine);
            this.relationFK_ScheduleInstParams_ScheduleInst = new global::System.Data.DataRelation("FK_ScheduleInstParams_ScheduleInst", new global::System.Data.DataColumn[] {
                        this.tableScheduleInst.IDScheduleInstColumn}, new global::System.Data.DataColumn[] {
                        this.tableScheduleInstLPVariable.IDScheduleInstColumn}, false);
            this.Relations.Add(this.relationFK_ScheduleInstParams_ScheduleInst);
            this.relationFK_ScheduleInstParams_VarRuntime = new global::System.Data.DataRelation("FK_ScheduleInstParams_VarRuntime", new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDVarRuntimeColumn}, new global::System.Data.DataColumn[] {
                        this.tableScheduleInstLPVariable.IDVarRuntimeColumn}, false);
            this.Relations.Add(this.relationFK_ScheduleInstParams_VarRuntime);
            this.relationFK_ScheduleInstResults_ScheduleInst = new global::System.Data.DataRelation("FK_ScheduleInstResults_ScheduleInst", new global::System.Data.DataColumn[] {
                        this.tableScheduleInst.IDScheduleInstColumn}, new global::System.Data.DataColumn[] {
                        this.tableScheduleInstResults.IDScheduleInstColumn}, false);
            this.Relations.Add(this.relationFK_ScheduleInstResults_ScheduleInst);
            this.relationFK_DashLP_LP = new global::System.Data.DataRelation("FK_DashLP_LP", new global::System.Data.DataColumn[] {
                        this.tableLP.LPNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDashLP.LPNameColumn}, false);
            this.Relations.Add(this.relationFK_DashLP_LP);
            this.relationFK_UserDashboard = new global::System.Data.DataRelation("FK_UserDashboard", new global::System.Data.DataColumn[] {
                        this.tableDashboard.DashboardNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUser.DashboardNameDefColumn}, false);
            this.Relations.Add(this.relationFK_UserDashboard);
            this.relationFK_DashLP_Dashboard = new global::System.Data.DataRelation("FK_DashLP_Dashboard", new global::System.Data.DataColumn[] {
                        this.tableDashboard.DashboardNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDashLP.DashboardNameColumn}, false);
            this.Relations.Add(this.relationFK_DashLP_Dashboard);
            this.relationFK_Dashlet_Dashboard = new global::System.Data.DataRelation("FK_Dashlet_Dashboard", new global::System.Data.DataColumn[] {
                        this.tableDashboard.DashboardNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDashlet.DashboardNameColumn}, false);
            this.Relations.Add(this.relationFK_Dashlet_Dashboard);
            this.relationFK_Dashboard_CreatorName = new global::System.Data.DataRelation("FK_Dashboard_CreatorName", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDashboard.CreatorNameColumn}, false);
            this.Relations.Add(this.relationFK_Dashboard_CreatorName);
            this.relationFK_Dashboard_DashType = new global::System.Data.DataRelation("FK_Dashboard_DashType", new global::System.Data.DataColumn[] {
                        this.tableDashType.DashTypeNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDashboard.DashTypeNameColumn}, false);
            this.Relations.Add(this.relationFK_Dashboard_DashType);
            this.relationFK_Dashboard_ModificatorName = new global::System.Data.DataRelation("FK_Dashboard_ModificatorName", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDashboard.ModificatorNameColumn}, false);
            this.Relations.Add(this.relationFK_Dashboard_ModificatorName);
            this.relationFK_UserReportPreferences_Report = new global::System.Data.DataRelation("FK_UserReportPreferences_Report", new global::System.Data.DataColumn[] {
                        this.tableReport.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserReportPreferences.IDReportColumn}, false);
            this.Relations.Add(this.relationFK_UserReportPreferences_Report);
            this.relationFK_UserReportPreferences_User = new global::System.Data.DataRelation("FK_UserReportPreferences_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserReportPreferences.UserNameColumn}, false);
            this.Relations.Add(this.relationFK_UserReportPreferences_User);
            this.relationFK_UserLPPreferences_LP = new global::System.Data.DataRelation("FK_UserLPPreferences_LP", new global::System.Data.DataColumn[] {
                        this.tableLP.LPNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserLPPreferences.LPNameColumn}, false);
            this.Relations.Add(this.relationFK_UserLPPreferences_LP);
            this.relationFK_UserLPPreferences_User = new global::System.Data.DataRelation("FK_UserLPPreferences_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserLPPreferences.UserNameColumn}, false);
            this.Relations.Add(this.relationFK_UserLPPreferences_User);
            this.relationFK_UserDefDict_Dictionary = new global::System.Data.DataRelation("FK_UserDefDict_Dictionary", new global::System.Data.DataColumn[] {
                        this.tableDictionary.DictNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserDefDict.DictNameColumn}, false);
            this.Relations.Add(this.relationFK_UserDefDict_Dictionary);
            this.relationFK_UserDefDict_User = new global::System.Data.DataRelation("FK_UserDefDict_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserDefDict.UserNameColumn}, false);
            this.Relations.Add(this.relationFK_UserDefDict_User);
            this.relationFK_VariableSequence_EP = new global::System.Data.DataRelation("FK_VariableSequence_EP", new global::System.Data.DataColumn[] {
                        this.tableEP.IDReportColumn}, new global::System.Data.DataColumn[] {
                        this.tableVariableSequence.IDReportColumn}, false);
            this.Relations.Add(this.relationFK_VariableSequence_EP);
            this.relationFK_VariableSequence_VarRuntime = new global::System.Data.DataRelation("FK_VariableSequence_VarRuntime", new global::System.Data.DataColumn[] {
                        this.tableVarRuntime.IDVarRuntimeColumn}, new global::System.Data.DataColumn[] {
                        this.tableVariableSequence.IDVarRuntimeColumn}, false);
            this.Relations.Add(this.relationFK_VariableSequence_VarRuntime);
        }
        #endregion
    }
}

#pragma warning restore 1591
