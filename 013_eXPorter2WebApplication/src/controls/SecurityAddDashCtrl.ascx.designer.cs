namespace eXPorter2WebApplication.controls
{
    public partial class SecurityAddDashCtrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanelDep;
        protected global::System.Web.UI.WebControls.Panel PanelDependency;
        protected global::System.Web.UI.WebControls.Image ImageWarning;
        protected global::System.Web.UI.WebControls.Label LabelDependency1;
        protected global::System.Web.UI.WebControls.GridView GridViewDep;
    }
}
