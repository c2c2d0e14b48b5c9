namespace eXPorter2WebApplication.controls
{
    public partial class SecurityRemoveLPDashCtrl
    {
        protected global::System.Web.UI.WebControls.Image ImageWarning;
        protected global::System.Web.UI.WebControls.Label LabelDependency1;
    }
}
