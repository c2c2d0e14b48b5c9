namespace eXPorter2WebApplication
{
    public partial class ImportVariableResultCtrl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.GridView GridViewVariables;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
    }
}
