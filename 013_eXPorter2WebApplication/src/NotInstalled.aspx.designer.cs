namespace eXPorter2WebApplication
{
    public partial class NotInstalled
    {
        protected global::System.Web.UI.WebControls.Label LabelInProgress;
        protected global::System.Web.UI.WebControls.Label LabelNotLocal;
    }
}
