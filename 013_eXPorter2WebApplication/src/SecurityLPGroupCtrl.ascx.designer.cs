namespace eXPorter2WebApplication
{
    public partial class SecurityLPGroupCtrl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::System.Web.UI.WebControls.Label LabelGroup;
        protected global::eXPorter2Controls.eTextBox TextBoxGroupName;
        protected global::System.Web.UI.WebControls.Label lblLPType;
        protected global::eXPorter2Controls.eDropDownList ddlLPType;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected global::System.Web.UI.WebControls.Label LabelAvailable;
        protected global::System.Web.UI.WebControls.Label LabelSelected;
        protected global::eXPorter2Controls.CheckBoxGridView GridViewLPsAvail;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonRemove;
        protected global::eXPorter2Controls.CheckBoxGridView GridViewLPsSel;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.UpdatePanel UpdatePanelDep;
        protected global::System.Web.UI.WebControls.Panel PanelDependency;
        protected global::System.Web.UI.WebControls.Repeater RepeaterCannotRemove;
        protected global::eXPorter2WebApplication.controls.SecurityAddLPDashCtrl SecurityAddLPDashCtrl1;
    }
}
