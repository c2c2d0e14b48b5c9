namespace eXPorter2WebApplication.drilldown
{
    public partial class DeleteDrilldownSet
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Label lbl1;

        protected global::System.Web.UI.WebControls.Label lblName;

        protected global::System.Web.UI.WebControls.Label lblCreator;

        protected global::System.Web.UI.WebControls.Label lblSummary;

        protected global::System.Web.UI.WebControls.Panel pnlError;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
