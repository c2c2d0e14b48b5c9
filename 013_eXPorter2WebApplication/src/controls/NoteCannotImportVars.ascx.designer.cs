namespace eXPorter2WebApplication.controls
{
    public partial class NoteCannotImportVars
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCannotImportVars;

        protected global::System.Web.UI.WebControls.Label lblCurrentUserNotAdvanced;

        protected global::System.Web.UI.WebControls.Label lblReportOwnerNotAdvanced;
    }
}
