namespace eXPorter2WebApplication.controls
{
    public partial class ReportCriteria_Columns
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldSequence;

        protected global::System.Web.UI.WebControls.Label LabelHeader;

        protected global::eXPorter2Controls.bListBox ListBoxColumns;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton coltabbtnUp;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton coltabbtnDown;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton coltabbtnExclude;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton coltabbtnDelete;
    }
}
