namespace eXPorter2WebApplication.controls
{
    public partial class MenuComputedFieldsCtrl
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonDesigner;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonCriterias;
    }
}
