using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class OwnershipDrilldownSummary
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2Controls.EmptyGridView GridViewSummary;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected SecurityStepResultGrid SecurityStepResultGrid1;
        protected global::System.Web.UI.WebControls.Button btnDone;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblStoreId;
    }
}
