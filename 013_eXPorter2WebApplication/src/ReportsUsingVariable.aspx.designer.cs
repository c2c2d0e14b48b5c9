namespace eXPorter2WebApplication {

    public partial class ReportsUsingVariableCtrl {

        protected global::System.Web.UI.WebControls.Label Label11;

        protected global::System.Web.UI.WebControls.Label lblRuntime;

        protected global::System.Web.UI.WebControls.Label lblPredefined;

        protected global::System.Web.UI.WebControls.Label lblVarName;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.Label lblVarDesc;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label lblVarOwner;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;

        protected global::eXPorter2Controls.ArrowGridView GridViewReports;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.WebControls.Button ButtonBack;
    }
}
