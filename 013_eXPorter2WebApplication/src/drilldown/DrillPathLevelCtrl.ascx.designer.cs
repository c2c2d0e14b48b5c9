namespace eXPorter2WebApplication.drilldown
{
    public partial class DrillPathLevelCtrl
    {
        protected global::System.Web.UI.WebControls.Panel pnlItem;
        protected global::System.Web.UI.WebControls.Label lblLevelIndex;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.Label lblXTitle;
        protected global::System.Web.UI.WebControls.TextBox txtXTitle;
        protected global::System.Web.UI.WebControls.Label lblYTitle;
        protected global::System.Web.UI.WebControls.TextBox txtYTitle;
    }
}
