namespace eXPorter2WebApplication
{
    public partial class InstallStepUpdateCtrl
    {
        protected global::System.Web.UI.WebControls.Image ImageActivityInd;
        protected global::System.Web.UI.WebControls.Label lblProcessing;
        protected global::System.Web.UI.WebControls.Button btnAutoNext;
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label lblChangeDefDict;
        protected global::System.Web.UI.WebControls.Label LabelUpdated;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonProceed;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ButtonCancelConfirm;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Panel PanelDrag;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::eXPorter2WebApplication.controls.InstallModeReason InstallModeReason1;
    }
}
