namespace eXPorter2WebApplication
{
    public partial class ImportEPCtrl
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

        protected global::System.Web.UI.WebControls.CheckBox chkPreferReplace;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Button ButtonNext;
    }
}
