namespace eXPorter2WebApplication
{
    public partial class SecurityStep2ObjDash
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;

        protected global::eXPorter2WebApplication.SecurityStep2ObjDashGrid SecurityStep2ObjDashGrid1;

        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
