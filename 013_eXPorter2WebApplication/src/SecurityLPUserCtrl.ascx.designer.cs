namespace eXPorter2WebApplication
{
    public partial class SecurityLPUserCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;
        protected global::eXPorter2Controls.eTextBox TextBoxUserName;
        protected global::eXPorter2Controls.eDropDownList ddlLPType;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected global::eXPorter2Controls.CheckBoxGridView GridViewLPsAvail;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonRemove;
        protected global::eXPorter2Controls.CheckBoxGridView GridViewLPsSel;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::eXPorter2WebApplication.controls.SecurityAddLPDashCtrl SecurityAddLPDashCtrl1;
    }
}
