namespace eXPorter2WebApplication.controls
{
    public partial class LPDesignerIconMenu
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TopToolBar;
        protected global::System.Web.UI.WebControls.ImageButton ButtonLinkNew;
        protected global::System.Web.UI.WebControls.ImageButton ButtonLinkOpen;
        protected global::System.Web.UI.WebControls.ImageButton ButtonLinkSave;
        protected global::System.Web.UI.WebControls.ImageButton ButtonLinkProperties;
        protected global::System.Web.UI.WebControls.ImageButton ButtonLinkRun;
        protected global::System.Web.UI.WebControls.ImageButton ButtonLinkScheduler;
        protected global::System.Web.UI.WebControls.ImageButton ButtonLinkDesigner;
    }
}
