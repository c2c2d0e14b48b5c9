/*
 * Produces fixed string keys by joining the prefix "eXPorter_" to the name of a private enum
 * member, with one get-only static property per member. Each property calls KeyToString with the
 * member of the same name, and KeyToString calls KeyName, so ReportName yields
 * "eXPorter_ReportName". The string is rebuilt on each read, but it is always equal for the same
 * property, so callers can compare or look up with it by value. Apart from the prefix, the class
 * holds no state.
 */
using System;

namespace eXPorter2DataAccess
{
    public class CKeys
    {
        static readonly string prefix = "eXPorter_";
        /// <summary>
        /// Only the member names matter. KeyName uses Enum.GetName, so reordering members or giving
        /// them explicit numbers leaves every key unchanged. Renaming a member changes its key
        /// string, and any code or data still holding the old string will no longer match.
        /// </summary>
        enum EKey
        {
        TransactionHolder,
        ReportType,
        ReportName,
        CanChangeDefaultDict,
        DictName,
        ReportOwner,
        AllowModify,
        LPName,
        LPOwner,
        RuntimeVariableList_LPVariablesList,
        CompatibleVariables,
        LastProposedCopyRulesSet,
        LPVariableSetList,
        VariableValueList_OutputList,
        DashboardOwner,
        MaintainSeparateInstances,
        LastWebBasedEvent,
        ImportVarReplaceableVarsBuffer,
        ImportVarCompatibleVarsBuffer,
        ImportUserProcessReplaceableBuffer,
        ImportSubReportReplaceableViewsBuffer,
        ImportLPReplaceableLPsBuffer,
        ImportEPReplaceableEPsBuffer,
        ImportDashReplaceableDashBuffer,
        Preview_UseSql,
        Preview_Sql,
        }	//end of enum
        /// <summary>
        /// Returns the member's identifier text; for example, EKey.LPOwner gives "LPOwner". Every
        /// call here passes a defined member, so the result is never null.
        /// </summary>
        private static string KeyName(EKey key)
		{
			return Enum.GetName(typeof(EKey), key);
		}
        /// <summary>
        /// Joins prefix and name with no separator: "eXPorter_" plus "Preview_Sql" gives
        /// "eXPorter_Preview_Sql". Underscores in member names pass through unchanged.
        /// </summary>
        private static string KeyToString(EKey key)
		{
			return prefix + KeyName(key);
		}

        public static string TransactionHolder
        {
            get { return KeyToString(EKey.TransactionHolder); }
        }
        public static string ReportType
        {
            get { return KeyToString(EKey.ReportType); }
        }
        public static string ReportName
        {
            get { return KeyToString(EKey.ReportName); }
        }
        public static string CanChangeDefaultDict
        {
            get { return KeyToString(EKey.CanChangeDefaultDict); }
        }

        public static string DictName
        {
            get { return KeyToString(EKey.DictName); }
        }


        public static string ReportOwner
        {
            get { return KeyToString(EKey.ReportOwner); }
        }

        public static string AllowModify
        {
            get { return KeyToString(EKey.AllowModify); }
        }


        public static string LPName
        {
            get { return KeyToString(EKey.LPName); }
        }

        public static string LPOwner
        {
            get { return KeyToString(EKey.LPOwner); }
        }


        /// <summary>
        /// The underscore is part of the member name, so the key is the single string
        /// "eXPorter_RuntimeVariableList_LPVariablesList", not two keys.
        /// </summary>
        public static string RuntimeVariableList_LPVariablesList
        {
            get { return KeyToString(EKey.RuntimeVariableList_LPVariablesList); }
        }

        public static string CompatibleVariables
        {
            get { return KeyToString(EKey.CompatibleVariables); }
        }

        
        public static string LastProposedCopyRulesSet
        {
            get { return KeyToString(EKey.LastProposedCopyRulesSet); }
        }


        /// <summary>
        /// Yields "eXPorter_LPVariableSetList", the same string as SKeys.LPVariableSetList, because
        /// both classes use the same prefix text and member name; the two properties are
        /// interchangeable as keys.
        /// </summary>
        public static string LPVariableSetList
        {
            get { return KeyToString(EKey.LPVariableSetList); }
        }


        public static string VariableValueList_OutputList
        {
            get { return KeyToString(EKey.VariableValueList_OutputList); }
        }


        public static string DashboardOwner
        {
            get { return KeyToString(EKey.DashboardOwner); }
        }


        public static string MaintainSeparateInstances
        {
            get { return KeyToString(EKey.MaintainSeparateInstances); }
        }


        public static string LastWebBasedEvent
        {
            get { return KeyToString(EKey.LastWebBasedEvent); }
        }


        /// <summary>
        /// The Import keys differ only in their member names: for example,
        /// "eXPorter_ImportLPReplaceableLPsBuffer" versus "eXPorter_ImportEPReplaceableEPsBuffer".
        /// </summary>
        public static string ImportVarReplaceableVarsBuffer
        {
            get { return KeyToString(EKey.ImportVarReplaceableVarsBuffer); }
        }
        public static string ImportVarCompatibleVarsBuffer
        {
            get { return KeyToString(EKey.ImportVarCompatibleVarsBuffer); }
        }
        public static string ImportUserProcessReplaceableBuffer
        {
            get { return KeyToString(EKey.ImportUserProcessReplaceableBuffer); }
        }
        public static string ImportSubReportReplaceableViewsBuffer
        {
            get { return KeyToString(EKey.ImportSubReportReplaceableViewsBuffer); }
        }
        public static string ImportLPReplaceableLPsBuffer
        {
            get { return KeyToString(EKey.ImportLPReplaceableLPsBuffer); }
        }
        public static string ImportEPReplaceableEPsBuffer
        {
            get { return KeyToString(EKey.ImportEPReplaceableEPsBuffer); }
        }
        public static string ImportDashReplaceableDashBuffer
        {
            get { return KeyToString(EKey.ImportDashReplaceableDashBuffer); }
        }


        public static string Preview_UseSql
        {
            get { return KeyToString(EKey.Preview_UseSql); }
        }
        public static string Preview_Sql
        {
            get { return KeyToString(EKey.Preview_Sql); }
        }
    }	//end of CKeys
}
