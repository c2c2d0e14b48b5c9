namespace eXPorter2WebApplication
{
    public partial class ProcessListCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblProcessList;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;
        protected global::eXPorter2Controls.RadioGridView GridViewSysProc;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonEdit;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
    }
}
