#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ds1")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class ds1 : global::System.Data.DataSet {
        private DictColumnDataTable tableDictColumn;
        private DictCriteriaDataTable tableDictCriteria;
        private DictionaryDataTable tableDictionary;
        private DictTableDataTable tableDictTable;
        private EPTypeDataTable tableEPType;
        private LPTypeDataTable tableLPType;
        private LPVariableDataTable tableLPVariable;
        private ProcessDataTable tableProcess;
        private ProcessParamDataTable tableProcessParam;
        private ReportDataTable tableReport;
        private ReportColumnDataTable tableReportColumn;
        private ScheduleDataTable tableSchedule;
        private ScheduleInstDataTable tableScheduleInst;
        private ServerAddressDataTable tableServerAddress;
        private UserDataTable tableUser;
        private UsergroupDataTable tableUsergroup;
        private DictRelationDetailsDataTable tableDictRelationDetails;
        private DictRelationDataTable tableDictRelation;
        private ReportRelationDataTable tableReportRelation;
        private ReportRelationDetailsDataTable tableReportRelationDetails;
        private LPDataTable tableLP;
        private ReportCriteriaDataTable tableReportCriteria;
        private VarRuntimeDataTable tableVarRuntime;
        private VarPredefinedDataTable tableVarPredefined;
        private ComputedFieldDataTable tableComputedField;
        private ComputedFieldComputedFieldDataTable tableComputedFieldComputedField;
        private ComputedFieldVarRuntimeDataTable tableComputedFieldVarRuntime;
        private ComputedFieldReportColumnDataTable tableComputedFieldReportColumn;
        private ComputedFieldVarPredefinedDataTable tableComputedFieldVarPredefined;
        private EPAccessDataTable tableEPAccess;
        private EPCSVDataTable tableEPCSV;
        private EPExcelDataTable tableEPExcel;
        private EPHTMLDataTable tableEPHTML;
        private EPSQLServerDataTable tableEPSQLServer;
        private EPTextDataTable tableEPText;
        private EPXMLDataTable tableEPXML;
        private FileCopyDataTable tableFileCopy;
        private EPDataTable tableEP;
        private ViewDataTable tableView;
        private ReportTableDataTable tableReportTable;
        private LPLineDataTable tableLPLine;
        private LPLineParamSystemProcParamsDataTable tableLPLineParamSystemProcParams;
        private LPLineParamEPDataTable tableLPLineParamEP;
        private LPLineParamMacroDataTable tableLPLineParamMacro;
        private LPLineParamProcControlDataTable tableLPLineParamProcControl;
        private LPLineParamSystemProcDataTable tableLPLineParamSystemProc;
        private ScheduleInstLPVariableDataTable tableScheduleInstLPVariable;
        private ScheduleInstResultsDataTable tableScheduleInstResults;
        private DashLPDataTable tableDashLP;
        private DashTypeDataTable tableDashType;
        private DashletDataTable tableDashlet;
        private DashboardDataTable tableDashboard;
        private UserReportPreferencesDataTable tableUserReportPreferences;
        private UserLPPreferencesDataTable tableUserLPPreferences;
        private UserDefDictDataTable tableUserDefDict;
        private VariableSequenceDataTable tableVariableSequence;
        private ScheduleDefLPVarDataTable tableScheduleDefLPVar;
        private ScheduleExpandDataTable tableScheduleExpand;
        private global::System.Data.DataRelation relationFK_DictCriteria_DictColumn;
        private global::System.Data.DataRelation relationFK_Dictionary_CreatorName;
        private global::System.Data.DataRelation relationFK_Dictionary_ModificatorName;
        private global::System.Data.DataRelation relationFK_DictTable_Dictionary;
        private global::System.Data.DataRelation relationFK_ProcessParam_Process;
        private global::System.Data.DataRelation relationFK_Schedule_User;
        private global::System.Data.DataRelation relationFK_ScheduleInst_Schedule;
        private global::System.Data.DataRelation relationFK_ServerAddress_User;
        private global::System.Data.DataRelation relationFK_User_Usergroup;
        private global::System.Data.DataRelation relationFK_DictColumn_DictTable;
        private global::System.Data.DataRelation relationFK_DictRelationDetails_DictRelation;
        private global::System.Data.DataRelation relationFK_DictRelationDetails_DictColumnPrimary;
        private global::System.Data.DataRelation relationFK_DictRelationDetails_DictColumnSecondary;
        private global::System.Data.DataRelation relationFK_DictRelation_DictTablePrimary;
        private global::System.Data.DataRelation relationFK_DictRelation_DictTableSecondary;
        private global::System.Data.DataRelation relationFK_ReportRelationDetails_ReportRelation;
        private global::System.Data.DataRelation relationFK_Schedule_LP;
        private global::System.Data.DataRelation relationFK_LP_CreatorName;
        private global::System.Data.DataRelation relationFK_LP_LPType;
        private global::System.Data.DataRelation relationFK_LP_ModificatorName;
        private global::System.Data.DataRelation relationFK_Report_User;
        private global::System.Data.DataRelation relationFK_Report_Dictionary;
        private global::System.Data.DataRelation relationFK_LPVariable_VarRuntime;
        private global::System.Data.DataRelation relationFK_ReportCriteria_VarRuntime;
        private global::System.Data.DataRelation relationFK_ReportCriteria_VarRuntimeMax;
        private global::System.Data.DataRelation relationFK_ReportCriteria_VarRuntimeMin;
        private global::System.Data.DataRelation relationFK_VarRuntime_DictColumn;
        private global::System.Data.DataRelation relationFK_VarRuntime_DictColumn1;
        private global::System.Data.DataRelation relationFK_VarRuntime_User;
        private global::System.Data.DataRelation relationFK_ReportCriteria_VarPredefined;
        private global::System.Data.DataRelation relationFK_ReportCriteria_VarPredefinedMax;
        private global::System.Data.DataRelation relationFK_ReportCriteria_VarPredefinedMin;
        private global::System.Data.DataRelation relationFK_ReportColumn_ReportColumn;
        private global::System.Data.DataRelation relationFK_ReportRelationDetails_ReportColumn_Primary;
        private global::System.Data.DataRelation relationFK_ReportRelationDetails_ReportColumn_Secondary;
        private global::System.Data.DataRelation relationFK_ReportCriteria_ReportColumn;
        private global::System.Data.DataRelation relationFK_ReportCriteria_ReportColumnList;
        private global::System.Data.DataRelation relationFK_ReportCriteria_ReportColumnValue;
        private global::System.Data.DataRelation relationFK_ReportColumn_DictColumn;
        private global::System.Data.DataRelation relationFK_ReportColumn_ComputedField;
        private global::System.Data.DataRelation relationFK_ReportCriteria_ComputedField;
        private global::System.Data.DataRelation relationFK_ComputedField_Report;
        private global::System.Data.DataRelation relationFK_VarPredefined_Creator;
        private global::System.Data.DataRelation relationFK_VarPredefined_Owner;
        private global::System.Data.DataRelation relationFK_VarRuntime_Owner;
        private global::System.Data.DataRelation relationFK_ComputedFieldComputedField_ComputedField;
        private global::System.Data.DataRelation relationFK_ComputedFieldComputedField_ComputedField1;
        private global::System.Data.DataRelation relationFK_ComputedFieldVarRuntime_ComputedField;
        private global::System.Data.DataRelation relationFK_ComputedFieldVarRuntime_VarRuntime;
        private global::System.Data.DataRelation relationFK_ComputedFieldReportColumn_ComputedField;
        private global::System.Data.DataRelation relationFK_ComputedFieldReportColumn_ReportColumn;
        private global::System.Data.DataRelation relationFK_ComputedFieldVarPredefined_ComputedField;
        private global::System.Data.DataRelation relationFK_ComputedFieldVarPredefined_VarPredefined;
        private global::System.Data.DataRelation relationFK_EPAccess_Report;
        private global::System.Data.DataRelation relationFK_EPCSV_Report;
        private global::System.Data.DataRelation relationFK_EPExcel_Report;
        private global::System.Data.DataRelation relationFK_EPHTML_Report;
        private global::System.Data.DataRelation relationFK_EPSQLServer_Report;
        private global::System.Data.DataRelation relationFK_EPText_Report;
        private global::System.Data.DataRelation relationFK_EPXML_Report;
        private global::System.Data.DataRelation relationFK_FileCopy_Report;
        private global::System.Data.DataRelation relationFK_FileCopy_User;
        private global::System.Data.DataRelation relationFK_EP_EPType;
        private global::System.Data.DataRelation relationFK_EP_Report;
        private global::System.Data.DataRelation relationFK_View_Report;
        private global::System.Data.DataRelation relationFK_ReportColumn_ReportTable;
        private global::System.Data.DataRelation relationFK_ReportRelation_ReportTable_Primary;
        private global::System.Data.DataRelation relationFK_ReportRelation_ReportTable_Secondary;
        private global::System.Data.DataRelation relationFK_ReportTable_DictTable;
        private global::System.Data.DataRelation relationFK_ReportTable_Report;
        private global::System.Data.DataRelation relationFK_Process_User;
        private global::System.Data.DataRelation relationFK_LPLineParam_LPLine;
        private global::System.Data.DataRelation relationFK_LPLineParamEP_LPLine;
        private global::System.Data.DataRelation relationFK_LPLineParamMacro_LPLine;
        private global::System.Data.DataRelation relationFK_LPLineParamProcControl_LPLine;
        private global::System.Data.DataRelation relationFK_LPLineParamSystemProc_LPLine;
        private global::System.Data.DataRelation relationFK_LPVariable_LPLine;
        private global::System.Data.DataRelation relationFK_LPLine_LP;
        private global::System.Data.DataRelation relationFK_LPLineParamEP_Report;
        private global::System.Data.DataRelation relationFK_LPLineParamSystemProc_Process;
        private global::System.Data.DataRelation relationFK_ScheduleInstParams_LPLine;
        private global::System.Data.DataRelation relationFK_ScheduleInstParams_ScheduleInst;
        private global::System.Data.DataRelation relationFK_ScheduleInstParams_VarRuntime;
        private global::System.Data.DataRelation relationFK_ScheduleInstResults_ScheduleInst;
        private global::System.Data.DataRelation relationFK_DashLP_LP;
        private global::System.Data.DataRelation relationFK_UserDashboard;
        private global::System.Data.DataRelation relationFK_DashLP_Dashboard;
        private global::System.Data.DataRelation relationFK_Dashlet_Dashboard;
        private global::System.Data.DataRelation relationFK_Dashboard_CreatorName;
        private global::System.Data.DataRelation relationFK_Dashboard_DashType;
        private global::System.Data.DataRelation relationFK_Dashboard_ModificatorName;
        private global::System.Data.DataRelation relationFK_UserReportPreferences_Report;
        private global::System.Data.DataRelation relationFK_UserReportPreferences_User;
        private global::System.Data.DataRelation relationFK_UserLPPreferences_LP;
        private global::System.Data.DataRelation relationFK_UserLPPreferences_User;
        private global::System.Data.DataRelation relationFK_UserDefDict_Dictionary;
        private global::System.Data.DataRelation relationFK_UserDefDict_User;
        private global::System.Data.DataRelation relationFK_VariableSequence_EP;
        private global::System.Data.DataRelation relationFK_VariableSequence_VarRuntime;
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ds1() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected ds1(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["DictColumn"] != null)) {
                    base.Tables.Add(new DictColumnDataTable(ds.Tables["DictColumn"]));
                }
                if ((ds.Tables["DictCriteria"] != null)) {
                    base.Tables.Add(new DictCriteriaDataTable(ds.Tables["DictCriteria"]));
                }
                if ((ds.Tables["Dictionary"] != null)) {
                    base.Tables.Add(new DictionaryDataTable(ds.Tables["Dictionary"]));
                }
                if ((ds.Tables["DictTable"] != null)) {
                    base.Tables.Add(new DictTableDataTable(ds.Tables["DictTable"]));
                }
                if ((ds.Tables["EPType"] != null)) {
                    base.Tables.Add(new EPTypeDataTable(ds.Tables["EPType"]));
                }
                if ((ds.Tables["LPType"] != null)) {
                    base.Tables.Add(new LPTypeDataTable(ds.Tables["LPType"]));
                }
                if ((ds.Tables["LPVariable"] != null)) {
                    base.Tables.Add(new LPVariableDataTable(ds.Tables["LPVariable"]));
                }
                if ((ds.Tables["Process"] != null)) {
                    base.Tables.Add(new ProcessDataTable(ds.Tables["Process"]));
                }
                if ((ds.Tables["ProcessParam"] != null)) {
                    base.Tables.Add(new ProcessParamDataTable(ds.Tables["ProcessParam"]));
                }
                if ((ds.Tables["Report"] != null)) {
                    base.Tables.Add(new ReportDataTable(ds.Tables["Report"]));
                }
                if ((ds.Tables["ReportColumn"] != null)) {
                    base.Tables.Add(new ReportColumnDataTable(ds.Tables["ReportColumn"]));
                }
                if ((ds.Tables["Schedule"] != null)) {
                    base.Tables.Add(new ScheduleDataTable(ds.Tables["Schedule"]));
                }
                if ((ds.Tables["ScheduleInst"] != null)) {
                    base.Tables.Add(new ScheduleInstDataTable(ds.Tables["ScheduleInst"]));
                }
                if ((ds.Tables["ServerAddress"] != null)) {
                    base.Tables.Add(new ServerAddressDataTable(ds.Tables["ServerAddress"]));
                }
                if ((ds.Tables["User"] != null)) {
                    base.Tables.Add(new UserDataTable(ds.Tables["User"]));
                }
                if ((ds.Tables["Usergroup"] != null)) {
                    base.Tables.Add(new UsergroupDataTable(ds.Tables["Usergroup"]));
                }
                if ((ds.Tables["DictRelationDetails"] != null)) {
                    base.Tables.Add(new DictRelationDetailsDataTable(ds.Tables["DictRelationDetails"]));
                }
                if ((ds.Tables["DictRelation"] != null)) {
                    base.Tables.Add(new DictRelationDataTable(ds.Tables["DictRelation"]));
                }
                if ((ds.Tables["ReportRelation"] != null)) {
                    base.Tables.Add(new ReportRelationDataTable(ds.Tables["ReportRelation"]));
                }
                if ((ds.Tables["ReportRelationDetails"] != null)) {
                    base.Tables.Add(new ReportRelationDetailsDataTable(ds.Tables["ReportRelationDetails"]));
                }
                if ((ds.Tables["LP"] != null)) {
                    base.Tables.Add(new LPDataTable(ds.Tables["LP"]));
                }
                if ((ds.Tables["ReportCriteria"] != null)) {
                    base.Tables.Add(new ReportCriteriaDataTable(ds.Tables["ReportCriteria"]));
                }
                if ((ds.Tables["VarRuntime"] != null)) {
                    base.Tables.Add(new VarRuntimeDataTable(ds.Tables["VarRuntime"]));
                }
                if ((ds.Tables["VarPredefined"] != null)) {
                    base.Tables.Add(new VarPredefinedDataTable(ds.Tables["VarPredefined"]));
                }
                if ((ds.Tables["ComputedField"] != null)) {
                    base.Tables.Add(new ComputedFieldDataTable(ds.Tables["ComputedField"]));
                }
                if ((ds.Tables["ComputedFieldComputedField"] != null)) {
                    base.Tables.Add(new ComputedFieldComputedFieldDataTable(ds.Tables["ComputedFieldComputedField"]));
                }
                if ((ds.Tables["ComputedFieldVarRuntime"] != null)) {
                    base.Tables.Add(new ComputedFieldVarRuntimeDataTable(ds.Tables["ComputedFieldVarRuntime"]));
                }
                if ((ds.Tables["ComputedFieldReportColumn"] != null)) {
                    base.Tables.Add(new ComputedFieldReportColumnDataTable(ds.Tables["ComputedFieldReportColumn"]));
                }
                if ((ds.Tables["ComputedFieldVarPredefined"] != null)) {
                    base.Tables.Add(new ComputedFieldVarPredefinedDataTable(ds.Tables["ComputedFieldVarPredefined"]));
                }
                if ((ds.Tables["EPAccess"] != null)) {
                    base.Tables.Add(new EPAccessDataTable(ds.Tables["EPAccess"]));
                }
                if ((ds.Tables["EPCSV"] != null)) {
                    base.Tables.Add(new EPCSVDataTable(ds.Tables["EPCSV"]));
                }
                if ((ds.Tables["EPExcel"] != null)) {
                    base.Tables.Add(new EPExcelDataTable(ds.Tables["EPExcel"]));
                }
                if ((ds.Tables["EPHTML"] != null)) {
                    base.Tables.Add(new EPHTMLDataTable(ds.Tables["EPHTML"]));
                }
                if ((ds.Tables["EPSQLServer"] != null)) {
                    base.Tables.Add(new EPSQLServerDataTable(ds.Tables["EPSQLServer"]));
                }
                if ((ds.Tables["EPText"] != null)) {
                    base.Tables.Add(new EPTextDataTable(ds.Tables["EPText"]));
                }
                if ((ds.Tables["EPXML"] != null)) {
                    base.Tables.Add(new EPXMLDataTable(ds.Tables["EPXML"]));
                }
                if ((ds.Tables["FileCopy"] != null)) {
                    base.Tables.Add(new FileCopyDataTable(ds.Tables["FileCopy"]));
                }
                if ((ds.Tables["EP"] != null)) {
                    base.Tables.Add(new EPDataTable(ds.Tables["EP"]));
                }
                if ((ds.Tables["View"] != null)) {
                    base.Tables.Add(new ViewDataTable(ds.Tables["View"]));
                }
                if ((ds.Tables["ReportTable"] != null)) {
                    base.Tables.Add(new ReportTableDataTable(ds.Tables["ReportTable"]));
                }
                if ((ds.Tables["LPLine"] != null)) {
                    base.Tables.Add(new LPLineDataTable(ds.Tables["LPLine"]));
                }
                if ((ds.Tables["LPLineParamSystemProcParams"] != null)) {
                    base.Tables.Add(new LPLineParamSystemProcParamsDataTable(ds.Tables["LPLineParamSystemProcParams"]));
                }
                if ((ds.Tables["LPLineParamEP"] != null)) {
                    base.Tables.Add(new LPLineParamEPDataTable(ds.Tables["LPLineParamEP"]));
                }
                if ((ds.Tables["LPLineParamMacro"] != null)) {
                    base.Tables.Add(new LPLineParamMacroDataTable(ds.Tables["LPLineParamMacro"]));
                }
                if ((ds.Tables["LPLineParamProcControl"] != null)) {
                    base.Tables.Add(new LPLineParamProcControlDataTable(ds.Tables["LPLineParamProcControl"]));
                }
                if ((ds.Tables["LPLineParamSystemProc"] != null)) {
                    base.Tables.Add(new LPLineParamSystemProcDataTable(ds.Tables["LPLineParamSystemProc"]));
                }
                if ((ds.Tables["ScheduleInstLPVariable"] != null)) {
                    base.Tables.Add(new ScheduleInstLPVariableDataTable(ds.Tables["ScheduleInstLPVariable"]));
                }
                if ((ds.Tables["ScheduleInstResults"] != null)) {
                    base.Tables.Add(new ScheduleInstResultsDataTable(ds.Tables["ScheduleInstResults"]));
                }
                if ((ds.Tables["DashLP"] != null)) {
                    base.Tables.Add(new DashLPDataTable(ds.Tables["DashLP"]));
                }
                if ((ds.Tables["DashType"] != null)) {
                    base.Tables.Add(new DashTypeDataTable(ds.Tables["DashType"]));
                }
                if ((ds.Tables["Dashlet"] != null)) {
                    base.Tables.Add(new DashletDataTable(ds.Tables["Dashlet"]));
                }
                if ((ds.Tables["Dashboard"] != null)) {
                    base.Tables.Add(new DashboardDataTable(ds.Tables["Dashboard"]));
                }
                if ((ds.Tables["UserReportPreferences"] != null)) {
                    base.Tables.Add(new UserReportPreferencesDataTable(ds.Tables["UserReportPreferences"]));
                }
                if ((ds.Tables["UserLPPreferences"] != null)) {
                    base.Tables.Add(new UserLPPreferencesDataTable(ds.Tables["UserLPPreferences"]));
                }
                if ((ds.Tables["UserDefDict"] != null)) {
                    base.Tables.Add(new UserDefDictDataTable(ds.Tables["UserDefDict"]));
                }
                if ((ds.Tables["VariableSequence"] != null)) {
                    base.Tables.Add(new VariableSequenceDataTable(ds.Tables["VariableSequence"]));
                }
                if ((ds.Tables["ScheduleDefLPVar"] != null)) {
                    base.Tables.Add(new ScheduleDefLPVarDataTable(ds.Tables["ScheduleDefLPVar"]));
                }
                if ((ds.Tables["ScheduleExpand"] != null)) {
                    base.Tables.Add(new ScheduleExpandDataTable(ds.Tables["ScheduleExpand"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DictColumnDataTable DictColumn {
            get {
                return this.tableDictColumn;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DictCriteriaDataTable DictCriteria {
            get {
                return this.tableDictCriteria;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DictionaryDataTable Dictionary {
            get {
                return this.tableDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DictTableDataTable DictTable {
            get {
                return this.tableDictTable;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPTypeDataTable EPType {
            get {
                return this.tableEPType;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPTypeDataTable LPType {
            get {
                return this.tableLPType;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPVariableDataTable LPVariable {
            get {
                return this.tableLPVariable;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProcessDataTable Process {
            get {
                return this.tableProcess;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProcessParamDataTable ProcessParam {
            get {
                return this.tableProcessParam;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportDataTable Report {
            get {
                return this.tableReport;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportColumnDataTable ReportColumn {
            get {
                return this.tableReportColumn;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleDataTable Schedule {
            get {
                return this.tableSchedule;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleInstDataTable ScheduleInst {
            get {
                return this.tableScheduleInst;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ServerAddressDataTable ServerAddress {
            get {
                return this.tableServerAddress;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserDataTable User {
            get {
                return this.tableUser;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UsergroupDataTable Usergroup {
            get {
                return this.tableUsergroup;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DictRelationDetailsDataTable DictRelationDetails {
            get {
                return this.tableDictRelationDetails;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DictRelationDataTable DictRelation {
            get {
                return this.tableDictRelation;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportRelationDataTable ReportRelation {
            get {
                return this.tableReportRelation;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportRelationDetailsDataTable ReportRelationDetails {
            get {
                return this.tableReportRelationDetails;
            }
        }
    }
}
#pragma warning restore 1591
