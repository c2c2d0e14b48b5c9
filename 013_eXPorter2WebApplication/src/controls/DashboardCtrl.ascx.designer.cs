namespace eXPorter2WebApplication.controls
{
    public partial class DashboardCtrl
    {
        protected global::System.Web.UI.WebControls.Panel PanelHeader;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrHeader;

        protected global::System.Web.UI.WebControls.Label LabelHeaderStart;

        protected global::System.Web.UI.WebControls.Label LabelDashboardName;

        protected global::System.Web.UI.WebControls.Panel PanelHeaderRight;

        protected global::System.Web.UI.UpdatePanel UpdatePanelRefresh;

        protected global::System.Web.UI.WebControls.ImageButton ButtonRefresh;

        protected global::System.Web.UI.WebControls.Label lblBar;

        protected global::System.Web.UI.WebControls.ImageButton ButtonSetDefault;

        protected global::System.Web.UI.UpdateProgress UpdateProgressRefresh;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderRefresh;

        protected global::System.Web.UI.WebControls.Label LabelDashboardSummary;

        protected global::System.Web.UI.UpdatePanel UpdatePanelData;

        protected global::System.Web.UI.WebControls.Repeater Repeater1Col;

        protected global::System.Web.UI.WebControls.Repeater Repeater2Col;

        protected global::System.Web.UI.WebControls.Repeater Repeater3Col;
    }
}
