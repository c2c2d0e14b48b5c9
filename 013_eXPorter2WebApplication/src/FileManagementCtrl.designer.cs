namespace eXPorter2WebApplication
{
    public partial class FileManagementCtrl
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2WebApplication.controls.FileManagerControl FileManagerControl1;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
    }
}
