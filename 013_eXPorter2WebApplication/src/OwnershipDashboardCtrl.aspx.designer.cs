namespace eXPorter2WebApplication
{
    public partial class OwnershipDashboardCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblManageDictOwner;
        protected global::System.Web.UI.WebControls.TextBox txtDashName;
        protected global::System.Web.UI.WebControls.TextBox txtCreator;
        protected global::System.Web.UI.WebControls.TextBox txtOwner;
        protected global::System.Web.UI.WebControls.Label LblSearch;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;
        protected global::eXPorter2Controls.ArrowGridView GridViewDash;
        protected global::System.Web.UI.WebControls.Label LabelEmpty;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.Button ButtonInvisible;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Panel PanelTitle;
        protected global::System.Web.UI.WebControls.Label LabelSecurityConfirmation;
        protected global::System.Web.UI.WebControls.Panel PanelBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmHead;
        protected global::System.Web.UI.UpdatePanel UpdatePanelConfirm;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton ButtonConfirmTrigger;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmContents;
        protected global::System.Web.UI.WebControls.Repeater RepeaterSecurityEP;
        protected global::System.Web.UI.WebControls.Repeater RepeaterSecurityLP;
        protected global::System.Web.UI.UpdateProgress UpdateProgressConfirm;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderConfirm;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
