namespace eXPorter2WebApplication.controls
{
    public partial class LPSchedulerCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Panel pnlSimpleSchedules;
        protected global::System.Web.UI.WebControls.Label lblLPName;
        protected global::eXPorter2Controls.eTextBox TextBoxLPName;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::eXPorter2Controls.RadioGridView GridViewSchedule;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
        protected global::System.Web.UI.WebControls.Button ButtonRefresh;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonUpdate;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ButtonDeleteConfirm;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Panel PanelDrag;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmDelete;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
    }
}
