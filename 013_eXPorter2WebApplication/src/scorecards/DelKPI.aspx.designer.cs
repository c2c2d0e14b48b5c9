namespace eXPorter2WebApplication.scorecards
{
    public partial class DelKPI
    {
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
