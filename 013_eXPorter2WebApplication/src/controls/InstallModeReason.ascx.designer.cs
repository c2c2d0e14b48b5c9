namespace eXPorter2WebApplication.controls
{
    public partial class InstallModeReason
    {
        protected global::System.Web.UI.WebControls.Label LabelSeparator;
        protected global::System.Web.UI.WebControls.LinkButton LinkRestart;
        protected global::System.Web.UI.WebControls.Label LabelReason;
    }
}
