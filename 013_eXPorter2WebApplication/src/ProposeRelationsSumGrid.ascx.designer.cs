namespace eXPorter2WebApplication
{
    public partial class ProposeRelationsSumGrid
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
        protected global::System.Web.UI.WebControls.HiddenField hfRowSelectionInfo;
        protected global::System.Web.UI.WebControls.HiddenField hfAllSelected;
    }
}
