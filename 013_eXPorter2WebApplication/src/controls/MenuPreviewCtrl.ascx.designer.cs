namespace eXPorter2WebApplication.controls
{
    public partial class MenuPreviewCtrl
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonDesigner;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonCriterias;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonVariables;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonCF;
        protected global::System.Web.UI.WebControls.LinkButton LinkSettings;
        protected global::System.Web.UI.WebControls.LinkButton LinkExport;
    }
}
