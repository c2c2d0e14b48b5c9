namespace eXPorter2WebApplication
{
    public partial class ADIntegrationSettings
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanelContent;
        protected global::System.Web.UI.WebControls.Label LblAdIntegrationSettings;
        protected global::AjaxControlToolkit.TabContainer TabContainerADSettings;
        protected global::AjaxControlToolkit.TabPanel TabDefault;
        protected global::System.Web.UI.WebControls.Label LblDefaultUserRoles;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleAdministrator;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleDashDesigner;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleDashUser;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleDesigner;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleNonDesigner;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleDrillDesigner;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleDrillUser;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleKpiDesigner;
        protected global::System.Web.UI.WebControls.CheckBox CBRoleKpiUser;
        protected global::System.Web.UI.WebControls.Label LblUpdateDefaultUserRolesMsg;
        protected global::System.Web.UI.WebControls.Button BtnSaveDefaultRoles;
        protected global::AjaxControlToolkit.TabPanel TabSynchronization;
        protected global::System.Web.UI.WebControls.Label LblConfigurationMode;
        protected global::System.Web.UI.WebControls.RadioButtonList RblSynchronizationMode;
        protected global::System.Web.UI.WebControls.RadioButtonList RblMixedSynchronization;
        protected global::System.Web.UI.WebControls.Label LblADPath;
        protected global::System.Web.UI.WebControls.TextBox TbADPath;
        protected global::System.Web.UI.WebControls.Label LblUpdateSynchronizationMode;
        protected global::System.Web.UI.WebControls.Button BtnSaveSynchronizationMode;
        protected global::System.Web.UI.WebControls.Button BtnSynchronize;
        protected global::System.Web.UI.WebControls.Button BtnCancel;
    }
}
