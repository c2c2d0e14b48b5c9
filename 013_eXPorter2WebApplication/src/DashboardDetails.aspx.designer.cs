namespace eXPorter2WebApplication
{
    public partial class DashboardDetailsCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label lblSubTitle;
        protected global::System.Web.UI.WebControls.Panel PanelDashboardLine;
        protected global::System.Web.UI.WebControls.Label lblDashboardName;
        protected global::eXPorter2Controls.eTextBox TextBoxDashboardName;
        protected global::System.Web.UI.WebControls.Label lblNoOfCol;
        protected global::eXPorter2Controls.bDropDownList ddlCol;
        protected global::System.Web.UI.WebControls.Label lblDBType;
        protected global::eXPorter2Controls.eDropDownList ddlDashType;
        protected global::System.Web.UI.WebControls.LinkButton LinkMaintainDashTypes;
        protected global::System.Web.UI.WebControls.Label lblDashboardSummary;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSummary;
        protected global::System.Web.UI.WebControls.Label lblLogoNote;
        protected global::System.Web.UI.WebControls.Label lblFileName;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button ButtonUpload;
        protected global::System.Web.UI.WebControls.Label lblCurrentLogo;
        protected global::System.Web.UI.WebControls.Image ImageLogo;
        protected global::System.Web.UI.WebControls.Button ButtonUseDefault;
        protected global::System.Web.UI.WebControls.Label lblColourNote;
        protected global::System.Web.UI.WebControls.Label lblBackgroundColour;
        protected global::eXPorter2Controls.bDropDownList ddlBGColour;
        protected global::System.Web.UI.WebControls.Label LabelBGColour;
        protected global::System.Web.UI.WebControls.Label lblForegroundColour;
        protected global::eXPorter2Controls.bDropDownList ddlFGColour;
        protected global::System.Web.UI.WebControls.Label LabelFGColour;
        protected global::System.Web.UI.WebControls.CheckBox chkDashboardSharing;
        protected global::System.Web.UI.WebControls.CheckBox chkDashboardDynamicRefresh;
        protected global::System.Web.UI.UpdatePanel UpdatePanelDashlets;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_AjaxDashlets;
        protected global::System.Web.UI.WebControls.Label lblDashlets;
        protected global::eXPorter2Controls.RadioGridView GridViewDashlets;
        protected global::System.Web.UI.WebControls.Button ButtonUp;
        protected global::System.Web.UI.WebControls.Button ButtonDown;
        protected global::System.Web.UI.UpdateProgress UpdateProgressDashlets;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderDashlets;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonEdit;
        protected global::System.Web.UI.WebControls.Button ButtonDeleteDashlet;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonPreview;
        protected global::System.Web.UI.WebControls.Button ButtonConfigureLP;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderRegexName;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderName3;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ButtonDeleteConfirm;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Panel PanelDrag;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmDelete;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
