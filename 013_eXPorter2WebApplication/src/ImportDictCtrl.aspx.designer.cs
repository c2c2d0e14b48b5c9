namespace eXPorter2WebApplication
{
    public partial class ImportDictCtrl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.WebControls.Label lblUploadIn;
        protected global::System.Web.UI.WebControls.Label lblUseThis;
        protected global::System.Web.UI.WebControls.Label lblFileName;
        protected global::System.Web.UI.WebControls.Label lblUpload;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2Controls.eTextBox TextBoxFileName;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFile;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowPartialImport;
        protected global::System.Web.UI.WebControls.Image imgInfoHelp;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonNext;
    }
}
