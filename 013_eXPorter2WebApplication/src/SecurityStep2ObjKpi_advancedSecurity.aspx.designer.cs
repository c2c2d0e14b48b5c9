namespace eXPorter2WebApplication
{
    public partial class SecurityStep2ObjKpi
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::eXPorter2WebApplication.SecurityStep2ObjKpiGrid SecurityStep2ObjKpiGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
