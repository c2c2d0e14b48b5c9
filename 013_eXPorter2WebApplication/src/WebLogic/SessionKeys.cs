/*
 * Turns fixed key names into prefixed key strings. Each of the two classes, oldWSKeys and
 * oldWCKeys, keeps a private EKey enum and exposes one static read-only property per member. Every
 * property calls KeyToString, which joins the prefix "eXPorter_" to the member name returned by
 * Enum.GetName. The strings therefore depend on member names, not on numeric order, and since no
 * name appears in both enums, the two classes never produce the same string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.WebLogic
{
    /// <summary>
    /// First key group. The summaries above several properties name the type of value kept under
    /// that key.
    /// </summary>
    public class oldWSKeys
    {
        /// <summary>
        /// Renaming a member changes its key string, so a value saved under the old string is no
        /// longer reached through the property. Reordering or inserting members has no effect,
        /// because only names are used.
        /// </summary>
        private enum EKey
        {
            Dict_AllColumns,
            Dict_Columns,
            Dict_ColumnsFilterSettings,
            Dict_Tables,
            Dict_TablesFilterSettings,
            Dict_TablesOrgSeq,
            DictCF,
            DictCF_Org,
            DictCrit,
            DictCrit_Org,
            DictRel,
            DictRel_Org,
            DSNError,
            ExportDash_Temp,
            ExportDict_Temp,
            ExportEP_Temp,
            ExportLP_Temp,
            ExportUser_Temp,
            HistoryManager,
            HistoryIndex,
            LP_Save,
            LPLineMacroDict_Temp,
            LPSchedulerDetails,
            LPStepConvert_LastChartArr,
            LPStepConvert_LastParamState,
            LPStepConvert_TempParamConvertDict,
            LPStepCopy_TempParamCopyDict,
            LPStepCustom_TempParamDict,
            LPStepEmail_TempParamEmailDict,
            LPStepExcel_TempParamExcelDict,
            LPStepExcel_TempParamPrintExcelDict,
            LPStepPdf_TempParamPdfDict,
            LPStepCsv_TempParamCsvDict,
            LPStepSMS_TempParamSMSDict,
            SecurityDash_volatileGroups,
            SecurityDash_volatileUsers,
            SecurityDict_volatileGroups,
            SecurityDict_volatileUsers,
            SecurityEP_volatileGroups,
            SecurityEP_volatileUsers,
            SecurityLP_volatileGroups,
            SecurityLP_volatileUsers,
            UserDetails_Temp,
            DashDetails_Temp,
            DashDetails_DashletTemp,
            EP_RelationsTemp,
            EP_VarDetailsAdv_ValuesTmp,
            EP_VarDetailsAdv_Location,
            EP_VarDetailsAdv_VarColumnType,
            EP_VarDetailsAdv_Values,
            EP_TempSaveEPDict,
            LastUserNameShownLicenseError
        }

        /// <summary>
        /// Shared by every oldWSKeys property; oldWCKeys has its own field with the same text.
        /// </summary>
        private static readonly string prefix = "eXPorter_";

        static string KeyName(EKey key)
        {
            // Enum.GetName returns the declared member name, for example "DictRel" for
            // EKey.DictRel. Every caller here passes a named member.
            return Enum.GetName(typeof(EKey), key);
        }

        static string KeyToString(EKey key)
        {
            // Plain concatenation, so EKey.HistoryIndex gives "eXPorter_HistoryIndex"; the string
            // is rebuilt on every property read.
            return oldWSKeys.prefix + KeyName(key);
        }

        /// <summary>
        /// string
        /// </summary>
        public static string Dict_AllColumns
        {
            get
            {
                // Yields "eXPorter_Dict_AllColumns".
                return KeyToString(EKey.Dict_AllColumns);
            }
        }

        /// <summary>
        /// SearchableTableColumnList
        /// </summary>
        public static string Dict_Columns
        {
            get
            {
                // Yields "eXPorter_Dict_Columns"; the underscore in the member name is kept.
                return KeyToString(EKey.Dict_Columns);
            }
        }

        /// <summary>
        /// FilterSettingsList
        /// </summary>
        public static string Dict_ColumnsFilterSettings
        {
            get
            {
                // Yields "eXPorter_Dict_ColumnsFilterSettings", distinct from the table filter key
                // even though both hold the same summarized type.
                return KeyToString(EKey.Dict_ColumnsFilterSettings);
            }
        }

        /// <summary>
        /// SchemaTableList
        /// </summary>
        public static string Dict_Tables
        {
            get
            {
                // Yields "eXPorter_Dict_Tables".
                return KeyToString(EKey.Dict_Tables);
            }
        }

        /// <summary>
        /// FilterSettingsList
        /// </summary>
        public static string Dict_TablesFilterSettings
        {
            get
            {
                // Yields "eXPorter_Dict_TablesFilterSettings", which holds the same stored type as
                // the column filter key but uses a different string.
                return KeyToString(EKey.Dict_TablesFilterSettings);
            }
        }

        /// <summary>
        /// OrgSeqList
        /// </summary>
        public static string Dict_TablesOrgSeq
        {
            get
            {
                // Yields "eXPorter_Dict_TablesOrgSeq".
                return KeyToString(EKey.Dict_TablesOrgSeq);
            }
        }

        /// <summary>
        /// DictCFData
        /// </summary>
        public static string DictCF
        {
            get
            {
                // Yields "eXPorter_DictCF".
                return KeyToString(EKey.DictCF);
            }
        }

        /// <summary>
        /// OrgDictCFData
        /// </summary>
        public static string DictCF_Org
        {
            get
            {
                // Yields "eXPorter_DictCF_Org", a separate string from DictCF, so values under
                // both keys can exist together.
                return KeyToString(EKey.DictCF_Org);
            }
        }

        /// <summary>
        /// DictCritData
        /// </summary>
        public static string DictCrit
        {
            get
            {
                // Yields "eXPorter_DictCrit".
                return KeyToString(EKey.DictCrit);
            }
        }

        /// <summary>
        /// OrgDictCritData
        /// </summary>
        public static string DictCrit_Org
        {
            get
            {
                // Yields "eXPorter_DictCrit_Org", paired with DictCrit in the same way as the CF
                // keys.
                return KeyToString(EKey.DictCrit_Org);
            }
        }

        /// <summary>
        /// DictRelData
        /// </summary>
        public static string DictRel
        {
            get
            {
                // Yields "eXPorter_DictRel".
                return KeyToString(EKey.DictRel);
            }
        }

        /// <summary>
        /// OrgDictRelData
        /// </summary>
        public static string DictRel_Org
        {
            get
            {
                // Yields "eXPorter_DictRel_Org", the counterpart of DictRel.
                return KeyToString(EKey.DictRel_Org);
            }
        }

        /// <summary>
        /// boolean
        /// </summary>
        public static string DSNError
        {
            get
            {
                // Yields "eXPorter_DSNError".
                return KeyToString(EKey.DSNError);
            }
        }

        /// <summary>
        /// DashDetails
        /// </summary>
        public static string ExportDash_Temp
        {
            get
            {
                // Yields "eXPorter_ExportDash_Temp".
                return KeyToString(EKey.ExportDash_Temp);
            }
        }

        /// <summary>
        /// DictDetails
        /// </summary>
        public static string ExportDict_Temp
        {
            get
            {
                // Yields "eXPorter_ExportDict_Temp".
                return KeyToString(EKey.ExportDict_Temp);
            }
        }

        /// <summary>
        /// EPDetails
        /// </summary>
        public static string ExportEP_Temp
        {
            get
            {
                // Yields "eXPorter_ExportEP_Temp".
                return KeyToString(EKey.ExportEP_Temp);
            }
        }

        public static string ExportLP_Temp
        {
            get
            {
                // Yields "eXPorter_ExportLP_Temp"; unlike its neighbours it has no summary naming
                // a value type.
                return KeyToString(EKey.ExportLP_Temp);
            }
        }

        /// <summary>
        /// UserDetails
        /// </summary>
        public static string ExportUser_Temp
        {
            get
            {
                // Yields "eXPorter_ExportUser_Temp".
                return KeyToString(EKey.ExportUser_Temp);
            }
        }

        /// <summary>
        /// HistoryManager
        /// </summary>
        public static string HistoryManager
        {
            get
            {
                // Yields "eXPorter_HistoryManager". The property returns only this string, even
                // though the name matches the HistoryManager type.
                return KeyToString(EKey.HistoryManager);
            }
        }

        /// <summary>
        /// int
        /// </summary>
        public static string HistoryIndex
        {
            get
            {
                // Yields "eXPorter_HistoryIndex".
                return KeyToString(EKey.HistoryIndex);
            }
        }

        /// <summary>
        /// bool
        /// </summary>
        public static string LP_Save
        {
            get
            {
                // Yields "eXPorter_LP_Save".
                return KeyToString(EKey.LP_Save);
            }
        }

        /// <summary>
        /// LineMacroDict
        /// </summary>
        public static string LPLineMacroDict_Temp
        {
            get
            {
                // Yields "eXPorter_LPLineMacroDict_Temp".
                return KeyToString(EKey.LPLineMacroDict_Temp);
            }
        }

        /// <summary>
        /// LPSchedulerDetails
        /// </summary>
        public static string LPSchedulerDetails
        {
            get
            {
                // Yields "eXPorter_LPSchedulerDetails".
                return KeyToString(EKey.LPSchedulerDetails);
            }
        }

        /// <summary>
        /// string[,]
        /// </summary>
        public static string LPStepConvert_LastChartArr
        {
            get
            {
                // Yields "eXPorter_LPStepConvert_LastChartArr".
                return KeyToString(EKey.LPStepConvert_LastChartArr);
            }
        }

        /// <summary>
        /// TParamConvertState
        /// </summary>
        public static string LPStepConvert_LastParamState
        {
            get
            {
                // Yields "eXPorter_LPStepConvert_LastParamState".
                return KeyToString(EKey.LPStepConvert_LastParamState);
            }
        }

        /// <summary>
        /// TParamConvertDict
        /// </summary>
        public static string LPStepConvert_TempParamConvertDict
        {
            get
            {
                // Yields "eXPorter_LPStepConvert_TempParamConvertDict".
                return KeyToString(EKey.LPStepConvert_TempParamConvertDict);
            }
        }

        /// <summary>
        /// TParamCopyDict
        /// </summary>
        public static string LPStepCopy_TempParamCopyDict
        {
            get
            {
                // Yields "eXPorter_LPStepCopy_TempParamCopyDict".
                return KeyToString(EKey.LPStepCopy_TempParamCopyDict);
            }
        }

        /// <summary>
        /// TParamCustomDict
        /// </summary>
        public static string LPStepCustom_TempParamDict
        {
            get
            {
                // Yields "eXPorter_LPStepCustom_TempParamDict".
                return KeyToString(EKey.LPStepCustom_TempParamDict);
            }
        }

        /// <summary>
        /// TParamEmailDict
        /// </summary>
        public static string LPStepEmail_TempParamEmailDict
        {
            get
            {
                // Yields "eXPorter_LPStepEmail_TempParamEmailDict".
                return KeyToString(EKey.LPStepEmail_TempParamEmailDict);
            }
        }

        /// <summary>
        /// TParamExcelDict
        /// </summary>
        public static string LPStepExcel_TempParamExcelDict
        {
            get
            {
                // Yields "eXPorter_LPStepExcel_TempParamExcelDict".
                return KeyToString(EKey.LPStepExcel_TempParamExcelDict);
            }
        }

        /// <summary>
        /// TParamExcelDict
        /// </summary>
        public static string LPStepExcel_TempParamPrintExcelDict
        {
            get
            {
                // Yields "eXPorter_LPStepExcel_TempParamPrintExcelDict", a separate string from
                // the key above despite the same summarized type.
                return KeyToString(EKey.LPStepExcel_TempParamPrintExcelDict);
            }
        }

        /// <summary>
        /// TParamPdfDict
        /// </summary>
        public static string LPStepPdf_TempParamPdfDict
        {
            get
            {
                // Yields "eXPorter_LPStepPdf_TempParamPdfDict".
                return KeyToString(EKey.LPStepPdf_TempParamPdfDict);
            }
        }

        /// <summary>
        /// TParamCsvDict
        /// </summary>
        public static string LPStepCsv_TempParamCsvDict
        {
            get
            {
                // Yields "eXPorter_LPStepCsv_TempParamCsvDict".
                return KeyToString(EKey.LPStepCsv_TempParamCsvDict);
            }
        }

        /// <summary>
        /// TParamSMSDict
        /// </summary>
        public static string LPStepSMS_TempParamSMSDict
        {
            get
            {
                // Yields "eXPorter_LPStepSMS_TempParamSMSDict".
                return KeyToString(EKey.LPStepSMS_TempParamSMSDict);
            }
        }

        public static string SecurityDash_volatileGroups
        {
            get
            {
                // Yields "eXPorter_SecurityDash_volatileGroups".
                return KeyToString(EKey.SecurityDash_volatileGroups);
            }
        }

        public static string SecurityDash_volatileUsers
        {
            get
            {
                // Yields "eXPorter_SecurityDash_volatileUsers"; each security area has one groups
                // key and one users key.
                return KeyToString(EKey.SecurityDash_volatileUsers);
            }
        }

        public static string SecurityDict_volatileGroups
        {
            get
            {
                // Yields "eXPorter_SecurityDict_volatileGroups".
                return KeyToString(EKey.SecurityDict_volatileGroups);
            }
        }

        public static string SecurityDict_volatileUsers
        {
            get
            {
                // Yields "eXPorter_SecurityDict_volatileUsers".
                return KeyToString(EKey.SecurityDict_volatileUsers);
            }
        }

        public static string SecurityEP_volatileGroups
        {
            get
            {
                // Yields "eXPorter_SecurityEP_volatileGroups".
                return KeyToString(EKey.SecurityEP_volatileGroups);
            }
        }

        public static string SecurityEP_volatileUsers
        {
            get
            {
                // Yields "eXPorter_SecurityEP_volatileUsers".
                return KeyToString(EKey.SecurityEP_volatileUsers);
            }
        }

        public static string SecurityLP_volatileGroups
        {
            get
            {
                // Yields "eXPorter_SecurityLP_volatileGroups".
                return KeyToString(EKey.SecurityLP_volatileGroups);
            }
        }

        public static string SecurityLP_volatileUsers
        {
            get
            {
                // Yields "eXPorter_SecurityLP_volatileUsers".
                return KeyToString(EKey.SecurityLP_volatileUsers);
            }
        }

        public static string UserDetails_Temp
        {
            get
            {
                // Yields "eXPorter_UserDetails_Temp", which differs from ExportUser_Temp.
                return KeyToString(EKey.UserDetails_Temp);
            }
        }

        public static string DashDetails_Temp
        {
            get
            {
                // Yields "eXPorter_DashDetails_Temp".
                return KeyToString(EKey.DashDetails_Temp);
            }
        }

        public static string DashDetails_DashletTemp
        {
            get
            {
                // Yields "eXPorter_DashDetails_DashletTemp".
                return KeyToString(EKey.DashDetails_DashletTemp);
            }
        }

        public static string EP_RelationsTemp
        {
            get
            {
                // Yields "eXPorter_EP_RelationsTemp".
                return KeyToString(EKey.EP_RelationsTemp);
            }
        }

        public static string EP_VarDetailsAdv_ValuesTmp
        {
            get
            {
                // Yields "eXPorter_EP_VarDetailsAdv_ValuesTmp", distinct from the ..._Values key
                // further down.
                return KeyToString(EKey.EP_VarDetailsAdv_ValuesTmp);
            }
        }

        public static string EP_VarDetailsAdv_Location
        {
            get
            {
                // Yields "eXPorter_EP_VarDetailsAdv_Location".
                return KeyToString(EKey.EP_VarDetailsAdv_Location);
            }
        }

        public static string EP_VarDetailsAdv_VarColumnType
        {
            get
            {
                // Yields "eXPorter_EP_VarDetailsAdv_VarColumnType".
                return KeyToString(EKey.EP_VarDetailsAdv_VarColumnType);
            }
        }

        public static string EP_VarDetailsAdv_Values
        {
            get
            {
                // Yields "eXPorter_EP_VarDetailsAdv_Values".
                return KeyToString(EKey.EP_VarDetailsAdv_Values);
            }
        }

        public static string EP_TempSaveEPDict
        {
            get
            {
                // Yields "eXPorter_EP_TempSaveEPDict".
                return KeyToString(EKey.EP_TempSaveEPDict);
            }
        }

        public static string LastUserNameShownLicenseError
        {
            get
            {
                // Yields "eXPorter_LastUserNameShownLicenseError".
                return KeyToString(EKey.LastUserNameShownLicenseError);
            }
        }
    }

    /// <summary>
    /// Second key group, built the same way as oldWSKeys from its own private EKey and prefix.
    /// </summary>
    public class oldWCKeys
    {
        /// <summary>
        /// Same rule as the first enum: member names form the key strings, so renaming a member
        /// changes its key.
        /// </summary>
        private enum EKey
        {
            OwnershipLPUsers,
            OwnershipDictUsers,
            OwnershipEPUsers,
            OwnershipDashUsers,
            OwnershipDrilldownUsers,
            ExecuteAfterReportItemDelete,
            BottomUpdatePanelNeedsRefreshing,
            PrimaryTableDescToSelect,
            SecondaryTableDescToSelect,
            PrimaryColumnDescToSelect,
            SecondaryColumnDescToSelect,
            UsesUserQuery,
            Preview_IsInPopup,
            Preview_UseTemporaryData
        }

        /// <summary>
        /// Same text as oldWSKeys.prefix. Changing only one of them would move that group's keys to
        /// a different prefix.
        /// </summary>
        private static readonly string prefix = "eXPorter_";

        static string KeyName(EKey key)
        {
            return Enum.GetName(typeof(EKey), key);
        }

        static string KeyToString(EKey key)
        {
            // The unqualified prefix here resolves to this class's own field, for example
            // "eXPorter_UsesUserQuery".
            return prefix + KeyName(key);
        }

        /// <summary>
        /// string
        /// </summary>
        public static string OwnershipLPUsers
        {
            get
            {
                // Yields "eXPorter_OwnershipLPUsers".
                return KeyToString(EKey.OwnershipLPUsers);
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public static string OwnershipDictUsers
        {
            get
            {
                // Yields "eXPorter_OwnershipDictUsers".
                return KeyToString(EKey.OwnershipDictUsers);
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public static string OwnershipEPUsers
        {
            get
            {
                // Yields "eXPorter_OwnershipEPUsers".
                return KeyToString(EKey.OwnershipEPUsers);
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public static string OwnershipDashUsers
        {
            get
            {
                // Yields "eXPorter_OwnershipDashUsers".
                return KeyToString(EKey.OwnershipDashUsers);
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public static string OwnershipDrilldownUsers
        {
            get
            {
                // Yields "eXPorter_OwnershipDrilldownUsers".
                return KeyToString(EKey.OwnershipDrilldownUsers);
            }
        }

        /// <summary>
        /// bool
        /// </summary>
        public static string ExecuteAfterReportItemDelete
        {
            get
            {
                // Yields "eXPorter_ExecuteAfterReportItemDelete".
                return KeyToString(EKey.ExecuteAfterReportItemDelete);
            }
        }

        /// <summary>
        /// bool
        /// </summary>
        public static string BottomUpdatePanelNeedsRefreshing
        {
            get
            {
                // Yields "eXPorter_BottomUpdatePanelNeedsRefreshing".
                return KeyToString(EKey.BottomUpdatePanelNeedsRefreshing);
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public static string PrimaryTableDescToSelect
        {
            get
            {
                // Yields "eXPorter_PrimaryTableDescToSelect".
                return KeyToString(EKey.PrimaryTableDescToSelect);
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public static string SecondaryTableDescToSelect
        {
            get
            {
                // Yields "eXPorter_SecondaryTableDescToSelect".
                return KeyToString(EKey.SecondaryTableDescToSelect);
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public static string PrimaryColumnDescToSelect
        {
            get
            {
                // Yields "eXPorter_PrimaryColumnDescToSelect".
                return KeyToString(EKey.PrimaryColumnDescToSelect);
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public static string SecondaryColumnDescToSelect
        {
            get
            {
                // Yields "eXPorter_SecondaryColumnDescToSelect".
                return KeyToString(EKey.SecondaryColumnDescToSelect);
            }
        }

        /// <summary>
        /// bool
        /// </summary>
        public static string UsesUserQuery
        {
            get
            {
                // Yields "eXPorter_UsesUserQuery".
                return KeyToString(EKey.UsesUserQuery);
            }
        }

        /// <summary>
        /// bool
        /// </summary>
        public static string Preview_IsInPopup
        {
            get
            {
                // Yields "eXPorter_Preview_IsInPopup".
                return KeyToString(EKey.Preview_IsInPopup);
            }
        }

        /// <summary>
        /// bool
        /// </summary>
        public static string Preview_UseTemporaryData
        {
            get
            {
                // Yields "eXPorter_Preview_UseTemporaryData".
                return KeyToString(EKey.Preview_UseTemporaryData);
            }
        }
    }
}
