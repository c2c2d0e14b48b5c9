/*
 * Gives LINQ to SQL access to one database. Each constructor picks a connection (the application
 * setting, a string, or an IDbConnection) and a mapping source, and each property returns this
 * context's Table<T> for one mapped entity type. Queries composed on these tables are translated
 * to SQL and run only when enumerated, so they must be enumerated before the context is disposed.
 * Inserts and deletes queued on any table, and changes to tracked objects, are written together
 * only when SubmitChanges is called on the same context. RepoStaticHelper builds its per-user
 * visibility queries from the Users, EPs, Drilldowns, DrilldownSets, Kpis and Scorecards tables of
 * a context passed to it.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data;
using System.Data.Linq.Mapping;
using System.ComponentModel.Design.Serialization;

namespace eXPorter2DataRepo.models
{
    /// <summary>
    /// Class <strong>biDataContext</strong>. Working with domain repository.
    /// </summary>
    [Database(Name = "eXPorter1.4")]
    public class biDataContext : DataContext
    {
        /// <summary>
        /// One AttributeMappingSource serves every context made through the constructors without a
        /// mapping argument. The source builds its model from the mapping attributes on the entity
        /// types and keeps it, so sharing it avoids rebuilding that model for each new context. The
        /// static initializer runs once per application domain.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Uses the connection string stored in the application settings, so changing that setting
        /// moves every context built this way to another database.
        /// </summary>
        public biDataContext() :
            base(eXPorter2DataRepo.Properties.Settings.Default.eXPorter1_4ConnectionString, mappingSource)
        {
        }

        /// <summary>
        /// DataContext accepts a connection string, a server name or a database file path here; the
        /// shared attribute mapping is kept.
        /// </summary>
        public biDataContext(string connection) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Uses the given connection rather than creating one, with the shared attribute mapping.
        /// The context does not own the connection, so the caller keeps it alive and disposes it.
        /// </summary>
        public biDataContext(IDbConnection connection) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// The supplied mapping source replaces the shared attribute one. It must map every entity
        /// type used through these properties, or GetTable fails for that type.
        /// </summary>
        public biDataContext(string connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }

        public biDataContext(IDbConnection connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Like every property below, this only calls GetTable&lt;T&gt;, which returns this
        /// context's table for the type and requires T to be mapped as a table. Queries and change
        /// tracking on it go through this context.
        /// </summary>
        public System.Data.Linq.Table<ComputedField> ComputedFields
        {
            get
            {
                return this.GetTable<ComputedField>();
            }
        }

        public System.Data.Linq.Table<View> Views
        {
            get
            {
                return this.GetTable<View>();
            }
        }

        public System.Data.Linq.Table<ComputedFieldComputedField> ComputedFieldComputedFields
        {
            get
            {
                return this.GetTable<ComputedFieldComputedField>();
            }
        }

        public System.Data.Linq.Table<ComputedFieldReportColumn> ComputedFieldReportColumns
        {
            get
            {
                return this.GetTable<ComputedFieldReportColumn>();
            }
        }

        public System.Data.Linq.Table<ComputedFieldVarPredefined> ComputedFieldVarPredefineds
        {
            get
            {
                return this.GetTable<ComputedFieldVarPredefined>();
            }
        }

        public System.Data.Linq.Table<ComputedFieldVarRuntime> ComputedFieldVarRuntimes
        {
            get
            {
                return this.GetTable<ComputedFieldVarRuntime>();
            }
        }

        /// <summary>
        /// Rows queued here with InsertOnSubmit or DeleteOnSubmit stay pending until SubmitChanges.
        /// </summary>
        public System.Data.Linq.Table<Dashlet> Dashlets
        {
            get
            {
                return this.GetTable<Dashlet>();
            }
        }

        public System.Data.Linq.Table<DashLP> DashLPs
        {
            get
            {
                return this.GetTable<DashLP>();
            }
        }

        public System.Data.Linq.Table<DashType> DashTypes
        {
            get
            {
                return this.GetTable<DashType>();
            }
        }

        public System.Data.Linq.Table<DictColumn> DictColumns
        {
            get
            {
                return this.GetTable<DictColumn>();
            }
        }

        public System.Data.Linq.Table<DictCriteria> DictCriterias
        {
            get
            {
                return this.GetTable<DictCriteria>();
            }
        }

        /// <summary>
        /// Each table property is a plain accessor, so adding a mapped entity type means adding one
        /// more property of the same shape.
        /// </summary>
        public System.Data.Linq.Table<Dictionary> Dictionaries
        {
            get
            {
                return this.GetTable<Dictionary>();
            }
        }

        public System.Data.Linq.Table<DictRelation> DictRelations
        {
            get
            {
                return this.GetTable<DictRelation>();
            }
        }

        public System.Data.Linq.Table<DictRelationDetail> DictRelationDetails
        {
            get
            {
                return this.GetTable<DictRelationDetail>();
            }
        }

        public System.Data.Linq.Table<DictTable> DictTables
        {
            get
            {
                return this.GetTable<DictTable>();
            }
        }

        public System.Data.Linq.Table<DrilldownGroupColumn> DrilldownGroupColumns
        {
            get
            {
                return this.GetTable<DrilldownGroupColumn>();
            }
        }

        public System.Data.Linq.Table<DrilldownSetCust> DrilldownSetCusts
        {
            get
            {
                return this.GetTable<DrilldownSetCust>();
            }
        }

        public System.Data.Linq.Table<DrilldownSetItem> DrilldownSetItems
        {
            get
            {
                return this.GetTable<DrilldownSetItem>();
            }
        }

        public System.Data.Linq.Table<DrilldownSetItemCust> DrilldownSetItemCusts
        {
            get
            {
                return this.GetTable<DrilldownSetItemCust>();
            }
        }

        public System.Data.Linq.Table<EmailSetting> EmailSettings
        {
            get
            {
                return this.GetTable<EmailSetting>();
            }
        }

        public System.Data.Linq.Table<EPExcel> EPExcels
        {
            get
            {
                return this.GetTable<EPExcel>();
            }
        }

        public System.Data.Linq.Table<EPHTML> EPHTMLs
        {
            get
            {
                return this.GetTable<EPHTML>();
            }
        }

        public System.Data.Linq.Table<EPSQLServer> EPSQLServers
        {
            get
            {
                return this.GetTable<EPSQLServer>();
            }
        }

        public System.Data.Linq.Table<EPText> EPTexts
        {
            get
            {
                return this.GetTable<EPText>();
            }
        }

        public System.Data.Linq.Table<EPType> EPTypes
        {
            get
            {
                return this.GetTable<EPType>();
            }
        }

        public System.Data.Linq.Table<EPXML> EPXMLs
        {
            get
            {
                return this.GetTable<EPXML>();
            }
        }

        /// <summary>
        /// Read through the same mapping and connection as all other tables.
        /// </summary>
        public System.Data.Linq.Table<eXPorterDBVersion> eXPorterDBVersions
        {
            get
            {
                return this.GetTable<eXPorterDBVersion>();
            }
        }

        public System.Data.Linq.Table<FileCopy> FileCopies
        {
            get
            {
                return this.GetTable<FileCopy>();
            }
        }

        public System.Data.Linq.Table<LPLine> LPLines
        {
            get
            {
                return this.GetTable<LPLine>();
            }
        }

        public System.Data.Linq.Table<LPLineParamEP> LPLineParamEPs
        {
            get
            {
                return this.GetTable<LPLineParamEP>();
            }
        }

        public System.Data.Linq.Table<LPLineParamMacro> LPLineParamMacros
        {
            get
            {
                return this.GetTable<LPLineParamMacro>();
            }
        }

        public System.Data.Linq.Table<LPLineParamProcControl> LPLineParamProcControls
        {
            get
            {
                return this.GetTable<LPLineParamProcControl>();
            }
        }

        public System.Data.Linq.Table<LPLineParamSystemProc> LPLineParamSystemProcs
        {
            get
            {
                return this.GetTable<LPLineParamSystemProc>();
            }
        }

        public System.Data.Linq.Table<LPLineParamSystemProcParam> LPLineParamSystemProcParams
        {
            get
            {
                return this.GetTable<LPLineParamSystemProcParam>();
            }
        }

        public System.Data.Linq.Table<LPType> LPTypes
        {
            get
            {
                return this.GetTable<LPType>();
            }
        }

        public System.Data.Linq.Table<LPVariable> LPVariables
        {
            get
            {
                return this.GetTable<LPVariable>();
            }
        }

        /// <summary>
        /// Dashboard, dictionary and LP ownership each have their own table.
        /// </summary>
        public System.Data.Linq.Table<OwnershipDashboard> OwnershipDashboards
        {
            get
            {
                return this.GetTable<OwnershipDashboard>();
            }
        }

        public System.Data.Linq.Table<OwnershipDict> OwnershipDicts
        {
            get
            {
                return this.GetTable<OwnershipDict>();
            }
        }

        /// <summary>
        /// RepoStaticHelper reads EP ownership through Report.OwnershipEP.UserName and treats a
        /// null OwnershipEP as no owner, while drilldowns, drilldown sets, KPIs and scorecards
        /// carry an Owner column.
        /// </summary>
        public System.Data.Linq.Table<OwnershipEP> OwnershipEPs
        {
            get
            {
                return this.GetTable<OwnershipEP>();
            }
        }

        public System.Data.Linq.Table<OwnershipLP> OwnershipLPs
        {
            get
            {
                return this.GetTable<OwnershipLP>();
            }
        }

        public System.Data.Linq.Table<Process> Processes
        {
            get
            {
                return this.GetTable<Process>();
            }
        }

        public System.Data.Linq.Table<ProcessParam> ProcessParams
        {
            get
            {
                return this.GetTable<ProcessParam>();
            }
        }

        public System.Data.Linq.Table<Report> Reports
        {
            get
            {
                return this.GetTable<Report>();
            }
        }

        public System.Data.Linq.Table<ReportColumn> ReportColumns
        {
            get
            {
                return this.GetTable<ReportColumn>();
            }
        }

        public System.Data.Linq.Table<ReportCriteria> ReportCriterias
        {
            get
            {
                return this.GetTable<ReportCriteria>();
            }
        }

        public System.Data.Linq.Table<ReportRelation> ReportRelations
        {
            get
            {
                return this.GetTable<ReportRelation>();
            }
        }

        public System.Data.Linq.Table<ReportRelationDetail> ReportRelationDetails
        {
            get
            {
                return this.GetTable<ReportRelationDetail>();
            }
        }

        public System.Data.Linq.Table<ReportTable> ReportTables
        {
            get
            {
                return this.GetTable<ReportTable>();
            }
        }

        public System.Data.Linq.Table<ServerAddress> ServerAddresses
        {
            get
            {
                return this.GetTable<ServerAddress>();
            }
        }

        public System.Data.Linq.Table<SettingsDrilldown> SettingsDrilldowns
        {
            get
            {
                return this.GetTable<SettingsDrilldown>();
            }
        }

        public System.Data.Linq.Table<SMSAddress> SMSAddresses
        {
            get
            {
                return this.GetTable<SMSAddress>();
            }
        }

        public System.Data.Linq.Table<SMSViaEmailSetting> SMSViaEmailSettings
        {
            get
            {
                return this.GetTable<SMSViaEmailSetting>();
            }
        }

        /// <summary>
        /// The User* tables hold grants to one user and the Usergroup* tables hold grants to a
        /// group, matching the two kinds of security result that SecurityResultSummaryRow turns
        /// into rows.
        /// </summary>
        public System.Data.Linq.Table<UserDash> UserDashes
        {
            get
            {
                return this.GetTable<UserDash>();
            }
        }

        public System.Data.Linq.Table<UserDefDict> UserDefDicts
        {
            get
            {
                return this.GetTable<UserDefDict>();
            }
        }

        public System.Data.Linq.Table<UserDict> UserDicts
        {
            get
            {
                return this.GetTable<UserDict>();
            }
        }

        /// <summary>
        /// RepoStaticHelper reaches drilldown grants through Drilldown.UserDrilldowns and compares
        /// UserName with the requested name.
        /// </summary>
        public System.Data.Linq.Table<UserDrilldown> UserDrilldowns
        {
            get
            {
                return this.GetTable<UserDrilldown>();
            }
        }

        /// <summary>
        /// RepoStaticHelper checks these grants through DrilldownSet.UserDrilldownSets by UserName.
        /// </summary>
        public System.Data.Linq.Table<UserDrilldownSet> UserDrilldownSets
        {
            get
            {
                return this.GetTable<UserDrilldownSet>();
            }
        }

        /// <summary>
        /// RepoStaticHelper checks user EP grants through Report.UserEPs with a matching UserName,
        /// not by querying this table directly.
        /// </summary>
        public System.Data.Linq.Table<UserEP> UserEPs
        {
            get
            {
                return this.GetTable<UserEP>();
            }
        }

        /// <summary>
        /// RepoStaticHelper matches group grants by the UsergroupName string taken from the Users
        /// table and does not join to this table.
        /// </summary>
        public System.Data.Linq.Table<Usergroup> Usergroups
        {
            get
            {
                return this.GetTable<Usergroup>();
            }
        }

        public System.Data.Linq.Table<UsergroupDash> UsergroupDashes
        {
            get
            {
                return this.GetTable<UsergroupDash>();
            }
        }

        public System.Data.Linq.Table<UsergroupDict> UsergroupDicts
        {
            get
            {
                return this.GetTable<UsergroupDict>();
            }
        }

        /// <summary>
        /// Group drilldown grants count when their UsergroupName is among the names
        /// RepoStaticHelper collects for the user.
        /// </summary>
        public System.Data.Linq.Table<UsergroupDrilldown> UsergroupDrilldowns
        {
            get
            {
                return this.GetTable<UsergroupDrilldown>();
            }
        }

        /// <summary>
        /// Group drilldown set grants are reached through DrilldownSet.UsergroupDrilldownSets and
        /// matched by UsergroupName.
        /// </summary>
        public System.Data.Linq.Table<UsergroupDrilldownSet> UsergroupDrilldownSets
        {
            get
            {
                return this.GetTable<UsergroupDrilldownSet>();
            }
        }

        /// <summary>
        /// RepoStaticHelper reaches group EP grants through Report.UsergroupEPs and matches them by
        /// UsergroupName.
        /// </summary>
        public System.Data.Linq.Table<UsergroupEP> UsergroupEPs
        {
            get
            {
                return this.GetTable<UsergroupEP>();
            }
        }

        public System.Data.Linq.Table<UsergroupLP> UsergroupLPs
        {
            get
            {
                return this.GetTable<UsergroupLP>();
            }
        }

        public System.Data.Linq.Table<UserLastLPUsed> UserLastLPUseds
        {
            get
            {
                return this.GetTable<UserLastLPUsed>();
            }
        }

        public System.Data.Linq.Table<UserLP> UserLPs
        {
            get
            {
                return this.GetTable<UserLP>();
            }
        }

        public System.Data.Linq.Table<UserLPPreference> UserLPPreferences
        {
            get
            {
                return this.GetTable<UserLPPreference>();
            }
        }

        public System.Data.Linq.Table<UserReportPreference> UserReportPreferences
        {
            get
            {
                return this.GetTable<UserReportPreference>();
            }
        }

        public System.Data.Linq.Table<UserRole> UserRoles
        {
            get
            {
                return this.GetTable<UserRole>();
            }
        }

        public System.Data.Linq.Table<VariableSequence> VariableSequences
        {
            get
            {
                return this.GetTable<VariableSequence>();
            }
        }

        public System.Data.Linq.Table<VarPredefined> VarPredefineds
        {
            get
            {
                return this.GetTable<VarPredefined>();
            }
        }

        public System.Data.Linq.Table<VarRuntime> VarRuntimes
        {
            get
            {
                return this.GetTable<VarRuntime>();
            }
        }

        public System.Data.Linq.Table<StartupTask> StartupTasks
        {
            get
            {
                return this.GetTable<StartupTask>();
            }
        }

        public System.Data.Linq.Table<Schedule> Schedules
        {
            get
            {
                return this.GetTable<Schedule>();
            }
        }

        public System.Data.Linq.Table<ScheduleInst> ScheduleInsts
        {
            get
            {
                return this.GetTable<ScheduleInst>();
            }
        }

        public System.Data.Linq.Table<ScheduleInstLPVariable> ScheduleInstLPVariables
        {
            get
            {
                return this.GetTable<ScheduleInstLPVariable>();
            }
        }

        public System.Data.Linq.Table<ScheduleInstResult> ScheduleInstResults
        {
            get
            {
                return this.GetTable<ScheduleInstResult>();
            }
        }

        public System.Data.Linq.Table<ScheduleDefLPVar> ScheduleDefLPVars
        {
            get
            {
                return this.GetTable<ScheduleDefLPVar>();
            }
        }

        public System.Data.Linq.Table<ScheduleExpand> ScheduleExpands
        {
            get
            {
                return this.GetTable<ScheduleExpand>();
            }
        }

        /// <summary>
        /// GetDrilldownSetsByUser filters this table by Owner, user grants and group grants.
        /// GetDrilldownSetsToModifyByUser then keeps only sets owned by the user or with
        /// AllowModify set.
        /// </summary>
        public System.Data.Linq.Table<DrilldownSet> DrilldownSets
        {
            get
            {
                return this.GetTable<DrilldownSet>();
            }
        }

        public System.Data.Linq.Table<Dashboard> Dashboards
        {
            get
            {
                return this.GetTable<Dashboard>();
            }
        }

        public System.Data.Linq.Table<EPAccess> EPAccesses
        {
            get
            {
                return this.GetTable<EPAccess>();
            }
        }

        public System.Data.Linq.Table<DrilldownLayer> DrilldownLayers
        {
            get
            {
                return this.GetTable<DrilldownLayer>();
            }
        }

        public System.Data.Linq.Table<DrilldownLayerCust> DrilldownLayerCusts
        {
            get
            {
                return this.GetTable<DrilldownLayerCust>();
            }
        }

        public System.Data.Linq.Table<DrilldownValueColumnCust> DrilldownValueColumnCusts
        {
            get
            {
                return this.GetTable<DrilldownValueColumnCust>();
            }
        }

        public System.Data.Linq.Table<DrilldownValueColumn> DrilldownValueColumns
        {
            get
            {
                return this.GetTable<DrilldownValueColumn>();
            }
        }

        /// <summary>
        /// RepoStaticHelper returns no drilldowns when its userIsDrilldown flag is false, because
        /// the flag is part of the Where condition.
        /// </summary>
        public System.Data.Linq.Table<Drilldown> Drilldowns
        {
            get
            {
                return this.GetTable<Drilldown>();
            }
        }

        public System.Data.Linq.Table<DrilldownCust> DrilldownCusts
        {
            get
            {
                return this.GetTable<DrilldownCust>();
            }
        }

        /// <summary>
        /// RepoStaticHelper decides EP visibility from the EP's Report: its owner, its user grants
        /// and its group grants.
        /// </summary>
        public System.Data.Linq.Table<EP> EPs
        {
            get
            {
                return this.GetTable<EP>();
            }
        }

        public System.Data.Linq.Table<Setting> Settings
        {
            get
            {
                return this.GetTable<Setting>();
            }
        }

        public System.Data.Linq.Table<LP> LPs
        {
            get
            {
                return this.GetTable<LP>();
            }
        }

        public System.Data.Linq.Table<KpiLPMonthlyDef> KpiLPMonthlyDefs
        {
            get
            {
                return this.GetTable<KpiLPMonthlyDef>();
            }
        }

        public System.Data.Linq.Table<KpiLPWeeklyDef> KpiLPWeeklyDefs
        {
            get
            {
                return this.GetTable<KpiLPWeeklyDef>();
            }
        }

        public System.Data.Linq.Table<KpiLPDailyDef> KpiLPDailyDefs
        {
            get
            {
                return this.GetTable<KpiLPDailyDef>();
            }
        }

        public System.Data.Linq.Table<EPCSV> EPCSVs
        {
            get
            {
                return this.GetTable<EPCSV>();
            }
        }

        public System.Data.Linq.Table<KpiHistoryColumn> KpiHistoryColumns
        {
            get
            {
                return this.GetTable<KpiHistoryColumn>();
            }
        }

        public System.Data.Linq.Table<KpiOnEP> KpiOnEPs
        {
            get
            {
                return this.GetTable<KpiOnEP>();
            }
        }

        public System.Data.Linq.Table<KpiOnKpi> KpiOnKpis
        {
            get
            {
                return this.GetTable<KpiOnKpi>();
            }
        }

        public System.Data.Linq.Table<KpiResultLowerKpiResult> KpiResultLowerKpiResults
        {
            get
            {
                return this.GetTable<KpiResultLowerKpiResult>();
            }
        }

        public System.Data.Linq.Table<KpiResultThresholdConf> KpiResultThresholdConfs
        {
            get
            {
                return this.GetTable<KpiResultThresholdConf>();
            }
        }

        public System.Data.Linq.Table<KpiThresholdConf> KpiThresholdConfs
        {
            get
            {
                return this.GetTable<KpiThresholdConf>();
            }
        }

        public System.Data.Linq.Table<ScorecardColumn> ScorecardColumns
        {
            get
            {
                return this.GetTable<ScorecardColumn>();
            }
        }

        public System.Data.Linq.Table<ScorecardKpi> ScorecardKpis
        {
            get
            {
                return this.GetTable<ScorecardKpi>();
            }
        }

        public System.Data.Linq.Table<KpiEPExecution> KpiEPExecutions
        {
            get
            {
                return this.GetTable<KpiEPExecution>();
            }
        }

        public System.Data.Linq.Table<KpiResult> KpiResults
        {
            get
            {
                return this.GetTable<KpiResult>();
            }
        }

        public System.Data.Linq.Table<KpiHistory> KpiHistories
        {
            get
            {
                return this.GetTable<KpiHistory>();
            }
        }

        /// <summary>
        /// In RepoStaticHelper, KPIs and scorecards both depend on the userIsKpi flag, so one flag
        /// shows or hides both.
        /// </summary>
        public System.Data.Linq.Table<Kpi> Kpis
        {
            get
            {
                return this.GetTable<Kpi>();
            }
        }

        /// <summary>
        /// Scorecard visibility follows the same owner, user grant and group grant rule as KPIs.
        /// </summary>
        public System.Data.Linq.Table<Scorecard> Scorecards
        {
            get
            {
                return this.GetTable<Scorecard>();
            }
        }

        /// <summary>
        /// A group KPI grant counts only when its UsergroupName matches one of the non-null group
        /// names found for the user.
        /// </summary>
        public System.Data.Linq.Table<UsergroupKpi> UsergroupKpis
        {
            get
            {
                return this.GetTable<UsergroupKpi>();
            }
        }

        /// <summary>
        /// RepoStaticHelper checks user KPI grants through Kpi.UserKpis by UserName.
        /// </summary>
        public System.Data.Linq.Table<UserKpi> UserKpis
        {
            get
            {
                return this.GetTable<UserKpi>();
            }
        }

        /// <summary>
        /// Reached from Scorecard.UsergroupScorecards when RepoStaticHelper checks group grants.
        /// </summary>
        public System.Data.Linq.Table<UsergroupScorecard> UsergroupScorecards
        {
            get
            {
                return this.GetTable<UsergroupScorecard>();
            }
        }

        /// <summary>
        /// Reached from Scorecard.UserScorecards when RepoStaticHelper checks direct grants.
        /// </summary>
        public System.Data.Linq.Table<UserScorecard> UserScorecards
        {
            get
            {
                return this.GetTable<UserScorecard>();
            }
        }

        /// <summary>
        /// RepoStaticHelper selects the non-null UsergroupName of rows whose UserName matches. A
        /// user with no group, or an unknown name, yields an empty list, so only ownership and
        /// direct grants can then make an object visible.
        /// </summary>
        public System.Data.Linq.Table<User> Users
        {
            get
            {
                return this.GetTable<User>();
            }
        }
    }
}
