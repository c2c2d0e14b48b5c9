namespace eXPorter2WebApplication {

    public partial class VariableListToImportCtrl {

        protected global::System.Web.UI.WebControls.Panel PanelVariableList;

        protected global::System.Web.UI.WebControls.Label lblVarList;

        protected global::eXPorter2WebApplication.controls.NoteVarsOfOtherUser NoteVarsOfOtherUser1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;

        protected global::eXPorter2Controls.RadioGridView GridViewVariables;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::eXPorter2WebApplication.controls.NoteCannotImportVars NoteCannotImportVars2;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Button ButtonImport;
    }
}
