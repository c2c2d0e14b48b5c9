namespace eXPorter2WebApplication.controls
{
    public partial class OwnershipRemoveEPCtrl
    {
        protected global::System.Web.UI.WebControls.Image ImageWarning;

        protected global::System.Web.UI.WebControls.Label LabelDependency1;

        protected global::System.Web.UI.WebControls.GridView GridViewDep;
    }
}
