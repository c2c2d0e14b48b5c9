namespace eXPorter2WebApplication.controls
{
    public partial class LPStepProc_PrintExcel
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2Controls.eTextBox TextBoxFilePath;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::System.Web.UI.WebControls.Button ButtonBrowse;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::eXPorter2Controls.eDropDownList ddlSheet;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::eXPorter2Controls.eDropDownList ddlPrinter;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
    }
}
