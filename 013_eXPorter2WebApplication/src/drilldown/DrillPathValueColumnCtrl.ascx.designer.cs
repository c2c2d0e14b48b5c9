namespace eXPorter2WebApplication.drilldown
{
    public partial class DrillPathValueColumnCtrl
    {
        protected global::System.Web.UI.WebControls.CheckBox chkIsVisible;

        protected global::System.Web.UI.WebControls.Label lblCaption;

        protected global::System.Web.UI.WebControls.TextBox txtCaption;

        protected global::System.Web.UI.WebControls.TextBox txtColor;
    }
}
