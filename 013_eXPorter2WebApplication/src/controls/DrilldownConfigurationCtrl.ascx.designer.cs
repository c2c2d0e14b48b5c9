namespace eXPorter2WebApplication.controls
{
    public partial class DrilldownConfigurationCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;

        protected global::System.Web.UI.WebControls.Label Label11;

        protected global::System.Web.UI.WebControls.CheckBox chkUseOwnDB;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.RadioButton rbSelect;

        protected global::eXPorter2Controls.eDropDownList ddlServer;

        protected global::System.Web.UI.WebControls.ImageButton ImgButtonRefreshServers;

        protected global::System.Web.UI.WebControls.Image imgWaitServers;

        protected global::System.Web.UI.WebControls.RadioButton rbSpecify;

        protected global::eXPorter2Controls.eTextBox txtSpecify;

        protected global::System.Web.UI.WebControls.Label sqllblSecurity;

        protected global::System.Web.UI.WebControls.Label sqllblUserID;

        protected global::eXPorter2Controls.eTextBox txtUserID;

        protected global::System.Web.UI.WebControls.Label sqllblPassword;

        protected SafePassword SafePassword1;

        protected global::System.Web.UI.WebControls.CheckBox chkNTAuth;

        protected global::System.Web.UI.WebControls.Label lblDatabase;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.WebControls.Panel pnlDatabases;

        protected global::eXPorter2Controls.eDropDownList ddlDatabases;

        protected global::System.Web.UI.WebControls.Button btnFetchDatabases;

        protected global::System.Web.UI.WebControls.Label lblErrorDatabases;

        protected global::System.Web.UI.UpdateProgress UpdateProgress2;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.WebControls.Button btnRecreateDemoData;

        protected global::System.Web.UI.WebControls.Button btnValidate;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.WebControls.HiddenField hfSelectedServer;
    }
}
