namespace eXPorter2WebApplication.controls
{
    public partial class DisplayDrilldownToolMenu
    {
        protected global::System.Web.UI.WebControls.Image imgDropMenu;
        protected global::System.Web.UI.HtmlControls.HtmlSelect ddlTheme;
        protected DrilldownSetDisplayGridSelect DrilldownSetDisplayGridSelect1;
    }
}
