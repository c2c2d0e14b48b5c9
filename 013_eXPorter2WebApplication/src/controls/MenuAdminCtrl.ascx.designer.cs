namespace eXPorter2WebApplication.controls
{

    public partial class MenuAdminCtrl
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkMainMenu;
        protected global::System.Web.UI.WebControls.LinkButton LinkMaintainUsers;
        protected global::System.Web.UI.WebControls.LinkButton LinkMaintainDictionary;
        protected global::System.Web.UI.WebControls.LinkButton LinkDatabases;
        protected global::System.Web.UI.WebControls.LinkButton LinkGlobalSettings;
        protected global::System.Web.UI.WebControls.LinkButton LinkInstall;
        protected global::System.Web.UI.WebControls.LinkButton LinkAD;
        protected global::System.Web.UI.WebControls.LinkButton LinkDictionarySecurity;
        protected global::System.Web.UI.WebControls.LinkButton LinkEPSecurity;
        protected global::System.Web.UI.WebControls.LinkButton LinkLPSecurity;
        protected global::System.Web.UI.WebControls.LinkButton LinkDashboardSecurity;
        protected global::System.Web.UI.WebControls.LinkButton LinkDrilldownSecurity;
        protected global::System.Web.UI.WebControls.LinkButton LinkDrilldownSetSecurity;
        protected global::System.Web.UI.WebControls.LinkButton LinkKpiSecurity;
        protected global::System.Web.UI.WebControls.LinkButton LinkScorecardSecurity;
        protected global::System.Web.UI.WebControls.LinkButton LinkDictionaryOwnership;
        protected global::System.Web.UI.WebControls.LinkButton LinkEPOwnership;
        protected global::System.Web.UI.WebControls.LinkButton LinkLPOwnership;
        protected global::System.Web.UI.WebControls.LinkButton LinkDashboardOwnership;
        protected global::System.Web.UI.WebControls.LinkButton LinkDrilldownOwnership;
        protected global::System.Web.UI.WebControls.LinkButton LinkDrilldownSetOwnership;
        protected global::System.Web.UI.WebControls.LinkButton LinkKpiOwnership;
        protected global::System.Web.UI.WebControls.LinkButton LinkScorecardOwnership;
        protected global::System.Web.UI.WebControls.LinkButton LinkExportUser;
        protected global::System.Web.UI.WebControls.LinkButton LinkImportUser;
        protected global::System.Web.UI.WebControls.LinkButton LinkExportDict;
        protected global::System.Web.UI.WebControls.LinkButton LinkImportDict;
        protected global::System.Web.UI.WebControls.LinkButton LinkExportEP;
        protected global::System.Web.UI.WebControls.LinkButton LinkImportEP;
        protected global::System.Web.UI.WebControls.LinkButton LinkExportLP;
        protected global::System.Web.UI.WebControls.LinkButton LinkImportLP;
        protected global::System.Web.UI.WebControls.LinkButton LinkExportDash;
        protected global::System.Web.UI.WebControls.LinkButton LinkImportDash;
        protected global::System.Web.UI.WebControls.LinkButton LinkViewNICs;
        protected global::System.Web.UI.WebControls.LinkButton LinkLicense;
        protected global::System.Web.UI.WebControls.LinkButton LinkLoggedInUsers;
    }
}
