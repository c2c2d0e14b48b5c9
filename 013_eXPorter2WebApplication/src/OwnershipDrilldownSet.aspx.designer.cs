namespace eXPorter2WebApplication
{
    public partial class OwnershipDrilldownSet
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::eXPorter2WebApplication.OwnershipDrilldownSetGrid OwnershipDrilldownSetGrid1;

        protected global::System.Web.UI.WebControls.Button btnBack;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Panel pnlError;

        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
