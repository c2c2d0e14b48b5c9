namespace eXPorter2WebApplication
{
    public partial class ImportDictStep5
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;

        protected global::System.Web.UI.WebControls.Label LabelTitle;

        protected global::eXPorter2WebApplication.ImportDictStep5Grid ImportDictStep5Grid1;

        protected global::System.Web.UI.WebControls.Label lblNote;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Button ButtonBack;

        protected global::System.Web.UI.WebControls.Button ButtonRemoveMapping;

        protected global::System.Web.UI.WebControls.Button ButtonNext;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.WebControls.Label lblIndex;

        protected global::System.Web.UI.WebControls.Label lblImportType;

        protected global::System.Web.UI.WebControls.Label lblForRunVarsDict;
    }
}
