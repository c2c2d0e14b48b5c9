namespace eXPorter2WebApplication
{
    public partial class DashboardLevelCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrHeader;
        protected global::System.Web.UI.WebControls.Label LabelTitle1;
        protected global::System.Web.UI.WebControls.Label LabelTitle2;
        protected global::System.Web.UI.WebControls.Panel PanelContent;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IFrameContent;
        protected global::System.Web.UI.WebControls.ImageButton ImageButtonContent;
        protected global::System.Web.UI.WebControls.Image ImageContent;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
        protected global::System.Web.UI.WebControls.Button ButtonDetails;
    }
}
