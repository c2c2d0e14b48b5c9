namespace eXPorter2WebApplication
{
    public partial class ColumnSearch
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2WebApplication.ColumnSearchGrid ColumnSearchGrid1;
        protected global::System.Web.UI.WebControls.Label lblNote;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlNotes;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label lblNoteDisDesel;
        protected global::System.Web.UI.WebControls.Label lblNoteUsed;
        protected global::System.Web.UI.WebControls.Label lblNoteExcluded;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonDone;
        protected global::System.Web.UI.WebControls.Label lblDataUrl;
        protected global::System.Web.UI.WebControls.Label lblEditUrl;
        protected global::System.Web.UI.WebControls.DropDownList ddlTableSchema;
        protected global::System.Web.UI.WebControls.DropDownList ddlTableReportDesc;
        protected global::System.Web.UI.WebControls.DropDownList ddlDataType;
    }
}
