namespace eXPorter2WebApplication.controls
{
    public partial class DashletLevel
    {
        protected global::System.Web.UI.WebControls.Label LabelLevel;

        protected global::System.Web.UI.WebControls.TextBox TextBoxFilePath;

        protected global::System.Web.UI.WebControls.Button ButtonBrowseLevel;

        protected global::System.Web.UI.WebControls.Button ButtonClear;

        protected global::System.Web.UI.WebControls.Button ButtonRemoveLevel;
    }
}
