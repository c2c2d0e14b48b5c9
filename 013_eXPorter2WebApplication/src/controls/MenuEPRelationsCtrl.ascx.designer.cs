namespace eXPorter2WebApplication.controls
{

    public partial class MenuEPRelationsCtrl
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAddTables;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonPropose;
        protected global::System.Web.UI.WebControls.Image imgArrow;
    }
}
