namespace eXPorter2WebApplication.controls
{
    public partial class LabelInRepeaterCtrl
    {
        protected global::System.Web.UI.WebControls.Label lbl;
    }
}
