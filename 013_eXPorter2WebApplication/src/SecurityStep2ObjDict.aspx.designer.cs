namespace eXPorter2WebApplication
{
    public partial class SecurityStep2ObjDict
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;

        protected global::eXPorter2WebApplication.SecurityStep2ObjDictGrid SecurityStep2ObjDictGrid1;

        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
