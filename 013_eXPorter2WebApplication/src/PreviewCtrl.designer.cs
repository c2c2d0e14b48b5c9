namespace eXPorter2WebApplication
{
    public partial class PreviewCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.UpdatePanel UpdatePanelPreview;
        protected global::System.Web.UI.WebControls.Panel PanelPreviewContents;
        protected global::eXPorter2WebApplication.controls.PreviewCtrl Preview1;
        protected global::System.Web.UI.WebControls.Button ButtonClose;
    }
}
