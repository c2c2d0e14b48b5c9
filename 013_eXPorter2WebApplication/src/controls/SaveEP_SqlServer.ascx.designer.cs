namespace eXPorter2WebApplication.controls
{
    public partial class SaveEP_SqlServer
    {
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxSqlServer;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.RadioButton rbSelect;
        protected global::eXPorter2Controls.eDropDownList ddlServer;
        protected global::System.Web.UI.WebControls.ImageButton ImgButtonRefreshServers;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorSelectServer;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSelectServer;
        protected global::System.Web.UI.WebControls.RadioButton rbSpecify;
        protected global::eXPorter2Controls.eTextBox TextBoxSpecify;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorSpecifyServer;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSpecifyServer;
        protected global::System.Web.UI.WebControls.Button ButtonServerNext;
        protected global::System.Web.UI.WebControls.Button ButtonHidden1;
        protected global::AjaxControlToolkit.AnimationExtender ae1;
        protected global::System.Web.UI.WebControls.Label sqllblSecurity;
        protected global::System.Web.UI.WebControls.Label sqllblUserID;
        protected global::eXPorter2Controls.eTextBox TextBoxUserID;
        protected global::System.Web.UI.WebControls.Label sqllblPassword;
        protected global::eXPorter2Controls.eTextBox TextBoxPassword;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxNTAuth;
        protected global::System.Web.UI.WebControls.Button ButtonSecurityNext;
        protected global::System.Web.UI.WebControls.Button ButtonHidden2;
        protected global::AjaxControlToolkit.AnimationExtender ae2;
        protected global::System.Web.UI.WebControls.Label sqllblDatabase;
        protected global::eXPorter2Controls.eDropDownList ddlDatabase;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorDatabase;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderDatabase;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorDBDisabled;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderDBDisabled;
        protected global::System.Web.UI.WebControls.Label sqllblTableName;
        protected global::eXPorter2Controls.eTextBox TextBoxTableName;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorTableName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTableName;
        protected global::System.Web.UI.WebControls.Panel PanelRbl;
        protected global::System.Web.UI.WebControls.RadioButton rbSqlServerReplace1;
        protected global::System.Web.UI.WebControls.RadioButton rbSqlServerReplace2;
        protected global::System.Web.UI.WebControls.RadioButton rbSqlServerReplace3;
    }
}
