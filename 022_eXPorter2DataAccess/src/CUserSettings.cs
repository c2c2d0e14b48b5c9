/*
 * Holds one user's preview limits, runtime variable list limit, default workbook and sheet names,
 * demo display flags, trim/case settings and language. An instance is built from explicit values,
 * from a user row with defaults filling null columns, or from the static defaults. The workbook
 * and sheet setters replace a null or empty value with "Book1" or "Sheet1", so those names are
 * never empty once set.
 */
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2DataAccess
{
    public class CUserSettings
    {
        private static readonly int defMaxPreviewRowsCount = 100;
        private static readonly int defMaxRunVarItemsCount = 200;
        private static readonly string defWorkbookName = "Book1";
        private static readonly string defSheetName = "Sheet1";
        private static readonly bool defCountAllRowsInPreview = true;
        private static readonly bool defDisplayDemoDashboards = true;
        private static readonly bool defDisplayDemoDrilldowns = true;
        private static readonly bool defDisplayDemoKpis = true;
        public eXPorter2Common.TrimCaseSettings trimCaseSettings;

        private string _workbookName;
        public string workbookName
        {
            get { return _workbookName; }
            set { _workbookName = !string.IsNullOrEmpty(value) ? value : defWorkbookName; }
        }

        private string _sheetName;
        public string sheetName
        {
            get { return _sheetName; }
            set { _sheetName = !string.IsNullOrEmpty(value) ? value : defSheetName; }
        }

        public int? maxPreviewRowsCount { get; private set; }
        public int? maxRunVarItemsCount { get; private set; }
        public bool countAllRowsInPreview { get; private set; }

        public bool displayDemoDashboards { get; private set; }
        public bool displayDemoDrilldowns { get; private set; }
        public bool displayDemoKpis { get; private set; }
        public int language { get; private set; }

        /// <summary>
        /// Forwards to the full constructor with language 0.
        /// </summary>
        public CUserSettings(int? maxPreviewRowsCount, int? maxRunVarItemsCount, string workbookName, string sheetName, bool countAllRowsInPreview, bool displayDemoDashboards, bool displayDemoDrilldowns, bool displayDemoKpis, eXPorter2Common.TrimCaseSettings trimCaseSettings)
            : this(maxPreviewRowsCount, maxRunVarItemsCount, workbookName, sheetName, countAllRowsInPreview, displayDemoDashboards, displayDemoDrilldowns, displayDemoKpis, trimCaseSettings,0)
        {

        }
        public CUserSettings(int? maxPreviewRowsCount, int? maxRunVarItemsCount, string workbookName, string sheetName, bool countAllRowsInPreview, bool displayDemoDashboards, bool displayDemoDrilldowns, bool displayDemoKpis, eXPorter2Common.TrimCaseSettings trimCaseSettings, int language)
        {
            this.maxPreviewRowsCount = maxPreviewRowsCount;
            this.maxRunVarItemsCount = maxRunVarItemsCount;
            this.workbookName = workbookName;
            this.sheetName = sheetName;
            this.countAllRowsInPreview = countAllRowsInPreview;
            this.displayDemoDashboards = displayDemoDashboards;
            this.displayDemoDrilldowns = displayDemoDrilldowns;
            this.displayDemoKpis = displayDemoKpis;            
            this.trimCaseSettings = trimCaseSettings;
            this.language = language;
        }

        /// <summary>
        /// If drUser is null, every property keeps its type default: null limits, false flags, null
        /// names and settings, and language 0. A row never sets language, so it stays 0 here too.
        /// </summary>
        public CUserSettings(ds1.UserRow drUser)
        {
            if (drUser != null)
            {
                // A null column gives the default of 100; a positive value is kept as is; zero or
                // a negative value becomes null. Example: 250 stays 250 and 0 becomes null. The
                // next line applies the same rule with a default of 200.
                maxPreviewRowsCount = !drUser.IsPreviewRecCountNull() ? (drUser.PreviewRecCount > 0 ? (int?)drUser.PreviewRecCount : null) : defMaxPreviewRowsCount;
                maxRunVarItemsCount = !drUser.IsRuntimeVarListLimitNull() ? (drUser.RuntimeVarListLimit > 0 ? (int?)drUser.RuntimeVarListLimit : null) : defMaxRunVarItemsCount;
                // A non-null but empty DefWorkbook still ends up as "Book1" because the assignment
                // goes through the property setter.
                workbookName = !drUser.IsDefWorkbookNull() ? drUser.DefWorkbook : defWorkbookName;
                sheetName = !drUser.IsDefSheetNull() ? drUser.DefSheet : defSheetName;
                countAllRowsInPreview = drUser.CountAllRowsInPreview;
                displayDemoDashboards = drUser.DisplayDemoDashboards;
                displayDemoDrilldowns = drUser.DisplayDemoDrilldowns;
                displayDemoKpis = drUser.DisplayDemoKpis;
                trimCaseSettings = new eXPorter2Common.TrimCaseSettings(drUser.ReplaceNullColumnsDef, drUser.TrimColumnsDef, drUser.CriteriasCIDef, drUser.TrimCriteriasDef);
            }
        }

        
        /// <summary>
        /// Builds a new instance on each access, so a caller that changes the public
        /// trimCaseSettings field does not affect later callers.
        /// </summary>
        public static CUserSettings defaultUserSettings
        {
            get {
                return new CUserSettings(defMaxPreviewRowsCount, defMaxRunVarItemsCount, defWorkbookName, defSheetName, defCountAllRowsInPreview, defDisplayDemoDashboards, defDisplayDemoDrilldowns, defDisplayDemoKpis, defTrimCaseSettings);
                }
        }

        private static eXPorter2Common.TrimCaseSettings defTrimCaseSettings
        {
            get
            {
                // Arguments follow the same order the row constructor uses: ReplaceNullColumnsDef
                // and TrimColumnsDef on, CriteriasCIDef and TrimCriteriasDef off.
                return new eXPorter2Common.TrimCaseSettings(true, true, false, false);
            }
        }
    }
}
