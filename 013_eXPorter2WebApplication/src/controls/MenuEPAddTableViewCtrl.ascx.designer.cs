namespace eXPorter2WebApplication.controls
{
    public partial class MenuEPAddTableViewCtrl
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonDefDict;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonTableEnquiry;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonPropose;
        protected global::System.Web.UI.WebControls.Image imgArrow;
    }
}
