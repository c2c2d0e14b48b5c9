namespace eXPorter2WebApplication
{
    public partial class PreviewDashboard
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.PlaceHolder phCSSJS;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected PreviewDashboardCtrl PreviewDashboard1;
    }
}
