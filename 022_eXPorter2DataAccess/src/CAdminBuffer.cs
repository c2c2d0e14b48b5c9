/*
 * Keeps one shared buffer instance for each kind of administrative data: users and usergroups,
 * view and dictionary metadata, system table and column lists, relations, and the settings tables.
 * Every field is static and set by its initializer, so every buffer exists before the class is
 * first used and lives as long as the application domain. Each buffer is exposed through a
 * get-only property that returns the very instance held in the field. Callers can never replace a
 * buffer, and anything one caller stores in it is seen by every other caller. Two buffer types are
 * used, CGenericTimeDataBuffer and CGenericTimeDataBuffer_string, each generic over the value it
 * holds.
 */
using System.Collections.Generic;

using eXPorter2Utils;
using eXPorter2DataSets;

namespace eXPorter2DataAccess
{
    public class CAdminBuffer
    {
        #region Fields
        /// <summary>
        /// These buffers hold typed tables from ds1, ds2 and dsViewDict; the generic argument fixes
        /// the one value type each buffer stores, so a table of another type cannot be put into it.
        /// </summary>
        private static CGenericTimeDataBuffer<ds1.UserDataTable> usersBuffer =
            new CGenericTimeDataBuffer<ds1.UserDataTable>();
        private static CGenericTimeDataBuffer<ds1.UsergroupDataTable> usergroupsBuffer =
            new CGenericTimeDataBuffer<ds1.UsergroupDataTable>();
        private static CGenericTimeDataBuffer<dsViewDict.ViewUsersDataTable> viewUsersBuffer =
            new CGenericTimeDataBuffer<dsViewDict.ViewUsersDataTable>();
        private static CGenericTimeDataBuffer<dsViewDict.ViewDictionariesDataTable> viewDictsBuffer =
            new CGenericTimeDataBuffer<dsViewDict.ViewDictionariesDataTable>();
        /// <summary>
        /// This and the next two buffers hold the same ViewDictionariesDataTable type as
        /// viewDictsBuffer, but they are separate instances. A table placed in one is not returned
        /// by the others, and filling one leaves the rest unchanged.
        /// </summary>
        private static CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable> viewDictsByUserBuffer =
            new CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable>();
        private static CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable> viewDictsByUserNameOnlyBuffer =
            new CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable>();
        private static CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable> viewDictsByGroupBuffer =
            new CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable>();
        /// <summary>
        /// The three settings buffers use the plain buffer type, like the user and usergroup
        /// buffers, while every buffer from groupDictsBuffer onward uses the _string type.
        /// </summary>
        private static CGenericTimeDataBuffer<ds2.SettingsDataTable> settingsBuffer =
            new CGenericTimeDataBuffer<ds2.SettingsDataTable>();
        private static CGenericTimeDataBuffer<ds2.EmailSettingsDataTable> emailSettingsBuffer =
            new CGenericTimeDataBuffer<ds2.EmailSettingsDataTable>();
        private static CGenericTimeDataBuffer<ds2.SMSViaEmailSettingsDataTable> smsViaEmailSettingsBuffer =
            new CGenericTimeDataBuffer<ds2.SMSViaEmailSettingsDataTable>();
        private static CGenericTimeDataBuffer_string<ds2.UsergroupDictDataTable> groupDictsBuffer =
            new CGenericTimeDataBuffer_string<ds2.UsergroupDictDataTable>();
        private static CGenericTimeDataBuffer_string<dsViewDict.ViewDictsAvailViaGroupDataTable> viewDictsViaGroupBuffer =
            new CGenericTimeDataBuffer_string<dsViewDict.ViewDictsAvailViaGroupDataTable>();
        private static CGenericTimeDataBuffer_string<dsViewDict.SysTablesViewsDataTable> sysTablesViewsBuffer =
            new CGenericTimeDataBuffer_string<dsViewDict.SysTablesViewsDataTable>();
        private static CGenericTimeDataBuffer_string<dsViewDict.SysColumnsDataTable> sysColumnsBuffer =
            new CGenericTimeDataBuffer_string<dsViewDict.SysColumnsDataTable>();
        private static CGenericTimeDataBuffer_string<dsViewDict.ViewCriteriasDataTable> viewCriteriasBuffer =
            new CGenericTimeDataBuffer_string<dsViewDict.ViewCriteriasDataTable>();
        private static CGenericTimeDataBuffer_string<ds1.DictTableDataTable> dictTablesBuffer =
            new CGenericTimeDataBuffer_string<ds1.DictTableDataTable>();
        /// <summary>
        /// Unlike the buffers around it, this one stores a List of CRelation rather than a dataset
        /// table.
        /// </summary>
        private static CGenericTimeDataBuffer_string<List<CRelation>> viewDictRelationsBuffer =
            new CGenericTimeDataBuffer_string<List<CRelation>>();
        private static CGenericTimeDataBuffer_string<ds1.DictColumnDataTable> dictColumnsBuffer =
            new CGenericTimeDataBuffer_string<ds1.DictColumnDataTable>();
        /// <summary>
        /// Holds a single DictionaryRow per stored value rather than a whole table; the row is held
        /// by reference, so an edit made to it is seen by every reader of this buffer.
        /// </summary>
        private static CGenericTimeDataBuffer_string<ds1.DictionaryRow> dictionariesBuffer =
            new CGenericTimeDataBuffer_string<ds1.DictionaryRow>();
        /// <summary>
        /// Holds a map from int to DictColumnRow; it is a separate buffer from dictColumnsBuffer
        /// above, which holds the whole DictColumnDataTable.
        /// </summary>
        private static CGenericTimeDataBuffer_string<Dictionary<int, ds1.DictColumnRow>> dictColumnBuffer =
            new CGenericTimeDataBuffer_string<Dictionary<int, ds1.DictColumnRow>>();
        private static CGenericTimeDataBuffer_string<List<string>> userOwnedDictNamesBuffer =
            new CGenericTimeDataBuffer_string<List<string>>();
        private static CGenericTimeDataBuffer_string<dsViewDict.ViewCFsDataTable> viewCFsBuffer =
            new CGenericTimeDataBuffer_string<dsViewDict.ViewCFsDataTable>();
        #endregion Fields

        #region Properties
        /// <summary>
        /// Each property here only returns its field, with no setter and no lazy creation. The
        /// instance returned is never null and is the same one on every call, so changes made
        /// through it are shared.
        /// </summary>
        public static CGenericTimeDataBuffer<ds1.UserDataTable> Users
        {
            get { return usersBuffer; }
        }
        public static CGenericTimeDataBuffer<ds1.UsergroupDataTable> Usergroups
        {
            get { return usergroupsBuffer; }
        }
        public static CGenericTimeDataBuffer<dsViewDict.ViewUsersDataTable> ViewUsers
        {
            get { return viewUsersBuffer; }
        }
        /// <summary>
        /// ViewDicts and ViewDictsByUser hand out different buffer types over the same table type,
        /// so code that moves from one to the other must also use the other type's members.
        /// </summary>
        public static CGenericTimeDataBuffer<dsViewDict.ViewDictionariesDataTable> ViewDicts
        {
            get { return viewDictsBuffer; }
        }
        public static CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable> ViewDictsByUser
        {
            get { return viewDictsByUserBuffer; }
        }
        public static CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable> ViewDictsByUserNameOnly
        {
            get { return viewDictsByUserNameOnlyBuffer; }
        }
        public static CGenericTimeDataBuffer_string<dsViewDict.ViewDictionariesDataTable> ViewDictsByGroup
        {
            get { return viewDictsByGroupBuffer; }
        }
        public static CGenericTimeDataBuffer<ds2.SettingsDataTable> Settings
        {
            get { return settingsBuffer; }
        }
        public static CGenericTimeDataBuffer<ds2.EmailSettingsDataTable> EmailSettings
        {
            get { return emailSettingsBuffer; }
        }
        public static CGenericTimeDataBuffer<ds2.SMSViaEmailSettingsDataTable> SMSViaEmailSettings
        {
            get { return smsViaEmailSettingsBuffer; }
        }
        public static CGenericTimeDataBuffer_string<ds2.UsergroupDictDataTable> GroupDicts
        {
            get { return groupDictsBuffer; }
        }
        public static CGenericTimeDataBuffer_string<dsViewDict.ViewDictsAvailViaGroupDataTable> ViewDictsViaGroup
        {
            get { return viewDictsViaGroupBuffer; }
        }
        public static CGenericTimeDataBuffer_string<dsViewDict.SysTablesViewsDataTable> SysTablesViews
        {
            get { return sysTablesViewsBuffer; }
        }
        public static CGenericTimeDataBuffer_string<dsViewDict.SysColumnsDataTable> SysColumns
        {
            get { return sysColumnsBuffer; }
        }
        public static CGenericTimeDataBuffer_string<dsViewDict.ViewCriteriasDataTable> ViewCriterias
        {
            get { return viewCriteriasBuffer; }
        }
        public static CGenericTimeDataBuffer_string<ds1.DictTableDataTable> DictTables
        {
            get { return dictTablesBuffer; }
        }
        public static CGenericTimeDataBuffer_string<List<CRelation>> ViewDictRelations
        {
            get { return viewDictRelationsBuffer; }
        }
        /// <summary>
        /// DictColumns returns the table buffer, while DictColumn, two properties below, returns
        /// the int-keyed dictionary buffer; the two names differ only by the final s.
        /// </summary>
        public static CGenericTimeDataBuffer_string<ds1.DictColumnDataTable> DictColumns
        {
            get { return dictColumnsBuffer; }
        }
        /// <summary>
        /// Dictionaries returns a buffer of single DictionaryRow values, not of a dictionary table.
        /// </summary>
        public static CGenericTimeDataBuffer_string<ds1.DictionaryRow> Dictionaries
        {
            get { return dictionariesBuffer; }
        }
        public static CGenericTimeDataBuffer_string<Dictionary<int, ds1.DictColumnRow>> DictColumn
        {
            get { return dictColumnBuffer; }
        }
        public static CGenericTimeDataBuffer_string<List<string>> UserOwnedDictNames
        {
            get { return userOwnedDictNamesBuffer; }
        }
        public static CGenericTimeDataBuffer_string<dsViewDict.ViewCFsDataTable> ViewCFs
        {
            get { return viewCFsBuffer; }
        }
        #endregion Properties
    }
}
