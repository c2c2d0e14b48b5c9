namespace eXPorter2WebApplication
{
    public partial class InstallCancelledCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label lblChangeDefDict;
        protected global::System.Web.UI.WebControls.Label LabelCancelled;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivClose;
        protected global::System.Web.UI.WebControls.HyperLink LinkInstall;
    }
}
