namespace eXPorter2WebApplication
{
    public partial class ImportDashResultCtrl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.WebControls.Label LabelSuccess;
        protected global::System.Web.UI.WebControls.Label LabelFailed;
        protected global::System.Web.UI.WebControls.GridView GridViewDash;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrLabelWarning1;
        protected global::System.Web.UI.WebControls.Label LabelWarning;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrLabelWarning2;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
        protected global::System.Web.UI.WebControls.Button ButtonDone;
    }
}
