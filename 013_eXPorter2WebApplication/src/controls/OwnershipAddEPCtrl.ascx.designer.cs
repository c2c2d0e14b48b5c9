namespace eXPorter2WebApplication.controls
{
    public partial class OwnershipAddEPCtrl
    {
        protected global::System.Web.UI.WebControls.Image ImageWarning;

        protected global::System.Web.UI.WebControls.Label LabelDependency1;

        protected global::System.Web.UI.WebControls.GridView GridViewDep;
    }
}
