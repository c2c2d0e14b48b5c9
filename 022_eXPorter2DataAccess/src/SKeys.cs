/*
 * Supplies a second set of fixed string keys, built the same way as CKeys. A private enum lists
 * the key names, KeyToString prefixes each one with "eXPorter_", and one get-only static property
 * per member returns the result, so AnyDB yields "eXPorter_AnyDB". Its prefix field is separate
 * from the one in CKeys but holds the same text, so keys from the two classes are equal wherever
 * member names match, as LPVariableSetList does. Many keys come in families that share a base name
 * and add a suffix.
 */
using System;

namespace eXPorter2DataAccess
{
    /// <summary>
    /// Only static members are used. Each property passes the enum member of the same name, so the
    /// property name and the key text after the prefix always agree.
    /// </summary>
    public class SKeys
    {
        /// <summary>
        /// Changing this value changes every key this class returns but none from CKeys, which
        /// reads its own prefix field.
        /// </summary>
        static readonly string prefix = "eXPorter_";

        /// <summary>
        /// Key text comes from the member names through Enum.GetName, so member order and numeric
        /// values play no part. Adding a key needs both a member here and a property below that
        /// passes it.
        /// </summary>
        enum EKey {
        DictTable_LastDep,
        Dict_LastDictUpdateResult,
        EPExportResults_WorkerThreadInfo,
        EPExportResults_LPWorkerThreadInfo,
        DashRun_DictOfLPVariableSetLists,
        EP_LastEPUpdateResult,
        EP_LastLPVariablesNeedingValues,
        EP_LastLPNames,
        EP_LastViewUpdateResult,
        LastTmpAbsDownloadPath,
        LPLineSet,
        LPManager_LPName,
        LPVariableSetList_Run,
        LPVariableSetList,
        LPExportResults,
        EP_ReportColumns,
        ReportCriteria_Columns,
        ReportCriteria_Columns_ReportType,
        ReportCriteria_Columns_ReportName,
        ReportItems,
        ReportItems_ReportType,
        ReportItems_ReportName,
        ParentReports,
        IDReport,
        Distinct,
        Relations,
        Relations_ReportType,
        Relations_ReportName,
        ReportCriteria_Criterias,
        ReportCriteria_CriteriaAdv_ReportType,
        ReportCriteria_CriteriaAdv_ReportName,
        Criterias,
        Criterias_ReportType,
        Criterias_ReportName,
        UserQuery,
        UserQuery_ReportType,
        UserQuery_ReportName,
        SqlFormulas,
        ValidatingComputedField,
        ViewRuntimeVariablesDict,
        ViewPredefinedVariablesDict,
        RunVarSequence,
        InstallImpersonationSettings,
        InstallSqlServerSettings,
        NameDefSortDirection,
        NameSortDirection,
        NameSortExpression,
        ExporterMode,
        User,
        UserName,
        ScreenWidth,
        ScreenHeight,
        Credentials,
        AnyDB,
        RunVarValue,
        RunVar_ValuesValue,
        RunVarManyValues,
        LastDictProposedRelations,
        }	//end of enum

        /// <summary>
        /// Returns the identifier of a defined member; for example, EKey.ScreenWidth gives
        /// "ScreenWidth". The callers below pass only defined members.
        /// </summary>
        private static string KeyName(EKey key)
		{
			return Enum.GetName(typeof(EKey), key);
		}
		/// <summary>
		/// Concatenates with no separator: the prefix "eXPorter_" plus "RunVar_ValuesValue" gives
		/// "eXPorter_RunVar_ValuesValue".
		/// </summary>
		private static string KeyToString(EKey key)
		{
			return prefix + KeyName(key);
		}
        /// <summary>
        /// Underscores inside member names become part of the key unchanged, so DictTable_LastDep
        /// gives "eXPorter_DictTable_LastDep".
        /// </summary>
        public static string DictTable_LastDep
        {
            get { return KeyToString(EKey.DictTable_LastDep); }
        }
        public static string Dict_LastDictUpdateResult
        {
            get { return KeyToString(EKey.Dict_LastDictUpdateResult); }
        }
        /// <summary>
        /// EPExportResults_WorkerThreadInfo and EPExportResults_LPWorkerThreadInfo share a base but
        /// are separate keys that differ only by the LP part of the name.
        /// </summary>
        public static string EPExportResults_WorkerThreadInfo
        {
            get { return KeyToString(EKey.EPExportResults_WorkerThreadInfo); }
        }
        public static string EPExportResults_LPWorkerThreadInfo
        {
            get { return KeyToString(EKey.EPExportResults_LPWorkerThreadInfo); }
        }
        public static string DashRun_DictOfLPVariableSetLists
        {
            get { return KeyToString(EKey.DashRun_DictOfLPVariableSetLists); }
        }
        public static string EP_LastEPUpdateResult
        {
            get { return KeyToString(EKey.EP_LastEPUpdateResult); }
        }
        public static string EP_LastLPVariablesNeedingValues
        {
            get { return KeyToString(EKey.EP_LastLPVariablesNeedingValues); }
        }

        public static string EP_LastLPNames
        {
            get { return KeyToString(EKey.EP_LastLPNames); }
        }


        public static string EP_LastViewUpdateResult
        {
            get { return KeyToString(EKey.EP_LastViewUpdateResult); }
        }

        public static string LastTmpAbsDownloadPath
        {
            get { return KeyToString(EKey.LastTmpAbsDownloadPath); }
        }


        public static string LPLineSet
        {
            get { return KeyToString(EKey.LPLineSet); }
        }


        public static string LPManager_LPName
        {
            get { return KeyToString(EKey.LPManager_LPName); }
        }


        /// <summary>
        /// LPVariableSetList_Run and LPVariableSetList below give the distinct keys
        /// "eXPorter_LPVariableSetList_Run" and "eXPorter_LPVariableSetList"; the second equals
        /// CKeys.LPVariableSetList.
        /// </summary>
        public static string LPVariableSetList_Run
        {
            get { return KeyToString(EKey.LPVariableSetList_Run); }
        }


        public static string LPVariableSetList
        {
            get { return KeyToString(EKey.LPVariableSetList); }
        }


        public static string LPExportResults
        {
            get { return KeyToString(EKey.LPExportResults); }
        }


        public static string EP_ReportColumns
        {
            get { return KeyToString(EKey.EP_ReportColumns); }
        }
        /// <summary>
        /// The Columns family yields three distinct keys: "eXPorter_ReportCriteria_Columns",
        /// "eXPorter_ReportCriteria_Columns_ReportType" and
        /// "eXPorter_ReportCriteria_Columns_ReportName". The ReportItems, Relations, Criterias and
        /// UserQuery groups below follow the same base-plus-suffix pattern, and each suffix gives a
        /// separate string.
        /// </summary>
        public static string ReportCriteria_Columns
        {
            get { return KeyToString(EKey.ReportCriteria_Columns); }
        }
        public static string ReportCriteria_Columns_ReportType
        {
            get { return KeyToString(EKey.ReportCriteria_Columns_ReportType); }
        }
        public static string ReportCriteria_Columns_ReportName
        {
            get { return KeyToString(EKey.ReportCriteria_Columns_ReportName); }
        }


        public static string ReportItems
        {
            get { return KeyToString(EKey.ReportItems); }
        }
        public static string ReportItems_ReportType
        {
            get { return KeyToString(EKey.ReportItems_ReportType); }
        }
        public static string ReportItems_ReportName
        {
            get { return KeyToString(EKey.ReportItems_ReportName); }
        }
        public static string ParentReports
        {
            get { return KeyToString(EKey.ParentReports); }
        }
        public static string IDReport
        {
            get { return KeyToString(EKey.IDReport); }
        }
        public static string Distinct
        {
            get { return KeyToString(EKey.Distinct); }
        }
        public static string Relations
        {
            get { return KeyToString(EKey.Relations); }
        }
        public static string Relations_ReportType
        {
            get { return KeyToString(EKey.Relations_ReportType); }
        }
        public static string Relations_ReportName
        {
            get { return KeyToString(EKey.Relations_ReportName); }
        }
        public static string ReportCriteria_Criterias
        {
            get { return KeyToString(EKey.ReportCriteria_Criterias); }
        }
        /// <summary>
        /// These two use a CriteriaAdv base with only ReportType and ReportName suffixes. The enum
        /// has no plain ReportCriteria_CriteriaAdv member, so no key exists for that name alone.
        /// </summary>
        public static string ReportCriteria_CriteriaAdv_ReportType
        {
            get { return KeyToString(EKey.ReportCriteria_CriteriaAdv_ReportType); }
        }
        public static string ReportCriteria_CriteriaAdv_ReportName
        {
            get { return KeyToString(EKey.ReportCriteria_CriteriaAdv_ReportName); }
        }
        /// <summary>
        /// Criterias and ReportCriteria_Criterias above are different strings, "eXPorter_Criterias"
        /// and "eXPorter_ReportCriteria_Criterias", so they never match each other.
        /// </summary>
        public static string Criterias
        {
            get { return KeyToString(EKey.Criterias); }
        }
        public static string Criterias_ReportType
        {
            get { return KeyToString(EKey.Criterias_ReportType); }
        }
        public static string Criterias_ReportName
        {
            get { return KeyToString(EKey.Criterias_ReportName); }
        }
        public static string UserQuery
        {
            get { return KeyToString(EKey.UserQuery); }
        }
        public static string UserQuery_ReportType
        {
            get { return KeyToString(EKey.UserQuery_ReportType); }
        }
        public static string UserQuery_ReportName
        {
            get { return KeyToString(EKey.UserQuery_ReportName); }
        }
        public static string SqlFormulas
        {
            get { return KeyToString(EKey.SqlFormulas); }
        }


        public static string ValidatingComputedField
        {
            get { return KeyToString(EKey.ValidatingComputedField); }
        }
        public static string ViewRuntimeVariablesDict
        {
            get { return KeyToString(EKey.ViewRuntimeVariablesDict); }
        }
        public static string ViewPredefinedVariablesDict
        {
            get { return KeyToString(EKey.ViewPredefinedVariablesDict); }
        }
        public static string RunVarSequence
        {
            get { return KeyToString(EKey.RunVarSequence); }
        }
        public static string InstallImpersonationSettings
        {
            get { return KeyToString(EKey.InstallImpersonationSettings); }
        }
        public static string InstallSqlServerSettings
        {
            get { return KeyToString(EKey.InstallSqlServerSettings); }
        }


        /// <summary>
        /// NameDefSortDirection, NameSortDirection and NameSortExpression are three separate keys;
        /// the first gives "eXPorter_NameDefSortDirection".
        /// </summary>
        public static string NameDefSortDirection
        {
            get { return KeyToString(EKey.NameDefSortDirection); }
        }


        public static string NameSortDirection
        {
            get { return KeyToString(EKey.NameSortDirection); }
        }


        public static string NameSortExpression
        {
            get { return KeyToString(EKey.NameSortExpression); }
        }
        public static string ExporterMode
        {
            get { return KeyToString(EKey.ExporterMode); }
        }
        /// <summary>
        /// User and UserName are separate keys, "eXPorter_User" and "eXPorter_UserName".
        /// </summary>
        public static string User
        {
            get { return KeyToString(EKey.User); }
        }
        public static string UserName
        {
            get { return KeyToString(EKey.UserName); }
        }
        public static string ScreenWidth
        {
            get { return KeyToString(EKey.ScreenWidth); }
        }
        public static string ScreenHeight
        {
            get { return KeyToString(EKey.ScreenHeight); }
        }
        public static string Credentials
        {
            get { return KeyToString(EKey.Credentials); }
        }
        public static string AnyDB
        {
            get { return KeyToString(EKey.AnyDB); }
        }
        /// <summary>
        /// RunVarValue, RunVar_ValuesValue and RunVarManyValues differ only in spelling and yield
        /// "eXPorter_RunVarValue", "eXPorter_RunVar_ValuesValue" and "eXPorter_RunVarManyValues".
        /// Pick by exact name, because a near-miss property returns a different key.
        /// </summary>
        public static string RunVarValue
        {
            get { return KeyToString(EKey.RunVarValue); }
        }
        public static string RunVar_ValuesValue
        {
            get { return KeyToString(EKey.RunVar_ValuesValue); }
        }
        public static string RunVarManyValues
        {
            get { return KeyToString(EKey.RunVarManyValues); }
        }
        public static string LastDictProposedRelations
        {
            get { return KeyToString(EKey.LastDictProposedRelations); }
        }
        
    }	//end of SKeys
}
