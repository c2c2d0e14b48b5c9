namespace eXPorter2WebApplication {

    public partial class SaveViewCtrl {

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;

        protected global::System.Web.UI.WebControls.Label lblInputViewName;

        protected global::System.Web.UI.WebControls.Label lblViewName;

        protected global::eXPorter2Controls.eTextBox TextBoxViewName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;

        protected global::System.Web.UI.WebControls.CheckBox chkAllowModify;

        protected global::System.Web.UI.WebControls.Label LabelOptions;

        protected global::System.Web.UI.WebControls.CheckBox chkReplaceNullColumns;

        protected global::System.Web.UI.WebControls.CheckBox chkTrimColumns;

        protected global::System.Web.UI.WebControls.CheckBox chkCriteriasCI;

        protected global::System.Web.UI.WebControls.CheckBox chkTrimCriterias;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Button ButtonDelete;

        protected global::System.Web.UI.WebControls.Button ButtonOK;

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
