namespace eXPorter2WebApplication.drilldown
{
    public partial class DrilldownSetItemsCtrl
    {
        protected DrilldownSetEditTitle DrilldownSetEditTitle1;
        protected global::System.Web.UI.WebControls.Panel pnlAddDrilldowns;
        protected AddDrilldownGrid AddDrilldownGrid1;
        protected global::eXPorter2WebApplication.controls.DrilldownSetDisplayGridSelect DrilldownSetDisplayGridSelect1;
        protected global::System.Web.UI.WebControls.Repeater repeaterItems;
        protected global::System.Web.UI.WebControls.HiddenField hfSequenceItems;
        protected global::System.Web.UI.WebControls.Label lblAllowDeleting;
    }
}
