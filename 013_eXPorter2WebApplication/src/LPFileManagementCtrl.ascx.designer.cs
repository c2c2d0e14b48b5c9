namespace eXPorter2WebApplication
{
    public partial class LPFileManagementCtrl
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2WebApplication.controls.FileManagerControl FileManagerControl1;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
    }
}
