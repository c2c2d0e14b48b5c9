namespace eXPorter2WebApplication
{
    public partial class SecurityDashUserCtrl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;

        protected global::eXPorter2Controls.eTextBox TextBoxUserName;

        protected global::eXPorter2Controls.eTextBox TextBoxFullName;

        protected global::System.Web.UI.WebControls.Label LabelAvailable;

        protected global::System.Web.UI.WebControls.Label LabelSelected;

        protected global::eXPorter2Controls.CheckBoxGridView GridViewDashAvail;

        protected global::System.Web.UI.WebControls.Button ButtonAdd;

        protected global::System.Web.UI.WebControls.Button ButtonRemove;

        protected global::eXPorter2Controls.CheckBoxGridView GridViewDashSel;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Button ButtonOK;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.UpdatePanel UpdatePanelDep;

        protected global::System.Web.UI.WebControls.Panel PanelDependency;

        protected global::System.Web.UI.WebControls.Repeater RepeaterCannotRemove;

        protected global::eXPorter2WebApplication.controls.SecurityAddLPDashCtrl SecurityAddLPDashCtrl1;

        protected global::eXPorter2WebApplication.controls.SecurityAddDashCtrl SecurityAddDashCtrl1;

        protected global::System.Web.UI.WebControls.Label lblUserGroupDict;

        protected global::System.Web.UI.UpdatePanel UpdatePanelDashAssignedByGroup;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax_DashAssignedByGroup;

        protected global::eXPorter2Controls.ArrowGridView GridViewDashAssignedByGroup;

        protected global::System.Web.UI.UpdateProgress UpdateProgressDashAssignedByGroup;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderDashAssignedByGroup;
    }
}
