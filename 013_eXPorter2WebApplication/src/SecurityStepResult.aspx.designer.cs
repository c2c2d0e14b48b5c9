namespace eXPorter2WebApplication {
    public partial class SecurityStepResult {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::eXPorter2WebApplication.SecurityStepResultGrid SecurityStepResultGrid1;
        protected global::System.Web.UI.WebControls.Button btnDone;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblStoreId;
    }
}
