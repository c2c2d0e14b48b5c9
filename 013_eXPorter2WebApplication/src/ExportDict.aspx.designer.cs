namespace eXPorter2WebApplication
{
    public partial class ExportDict
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected ExportDictGrid ExportDictGrid1;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label LabelDestinationFolder;
        protected global::eXPorter2Controls.eTextBox TextBoxDestFolder;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFolder;
        protected global::System.Web.UI.WebControls.Label LabelFileName;
        protected global::eXPorter2Controls.eTextBox TextBoxFileName;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFile;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonNextJS;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button ButtonNext;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.WebControls.Label lblDataUrl;
        protected global::System.Web.UI.WebControls.DropDownList ddlDSN;
    }
}
