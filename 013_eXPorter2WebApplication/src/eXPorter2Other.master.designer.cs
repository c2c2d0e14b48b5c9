namespace eXPorter2WebApplication
{
    public partial class eXPorter2Other
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl cssIBuilder;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::eXPorter2WebApplication.controls.Header Header1;
    }
}
