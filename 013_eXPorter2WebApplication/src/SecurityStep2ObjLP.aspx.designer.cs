namespace eXPorter2WebApplication {
    public partial class SecurityStep2ObjLP {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::eXPorter2WebApplication.SecurityStep2ObjLPGrid SecurityStep2ObjLPGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
