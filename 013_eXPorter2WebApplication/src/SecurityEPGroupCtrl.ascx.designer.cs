namespace eXPorter2WebApplication
{
    public partial class SecurityEPGroupCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;
        protected global::eXPorter2Controls.eTextBox TextBoxGroupName;
        protected global::eXPorter2Controls.eTextBox TextBoxDictName;
        protected global::eXPorter2Controls.eDropDownList ddlEPType;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected global::eXPorter2Controls.CheckBoxGridView GridViewEPsAvail;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonRemove;
        protected global::eXPorter2Controls.CheckBoxGridView GridViewEPsSel;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
    }
}
