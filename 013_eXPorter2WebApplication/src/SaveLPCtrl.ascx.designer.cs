namespace eXPorter2WebApplication
{
    public partial class SaveLPCtrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlTable tableMain;
        protected global::System.Web.UI.WebControls.Label lblInputLPName;
        protected global::System.Web.UI.WebControls.Label lblLPName;
        protected global::eXPorter2Controls.eTextBox TextBoxName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
        protected global::System.Web.UI.WebControls.Label lblLPDescription;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDescription;
        protected global::System.Web.UI.WebControls.Label lblLPType;
        protected global::eXPorter2Controls.eDropDownList ddlLPType;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowModifyLP;
        protected global::System.Web.UI.WebControls.LinkButton ButtonLPTypes;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.LinkButton LinkCopy;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
