namespace eXPorter2WebApplication
{
    public partial class OwnershipKpi
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::eXPorter2WebApplication.OwnershipKpiGrid OwnershipKpiGrid1;

        protected global::System.Web.UI.WebControls.Button btnBack;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Panel pnlError;

        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
