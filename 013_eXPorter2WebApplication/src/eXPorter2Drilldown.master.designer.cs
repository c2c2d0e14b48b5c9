namespace eXPorter2WebApplication
{
    public partial class eXPorter2Drilldown
    {
        protected global::System.Web.UI.WebControls.PlaceHolder phCSSJS;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphHead;
        protected global::System.Web.UI.WebControls.PlaceHolder phCSSJS2;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphHeader;
        protected global::eXPorter2WebApplication.controls.HeaderDrilldown HeaderDrilldown1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContent;
        protected global::System.Web.UI.WebControls.Panel PanelFooter;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphFooter;
        protected global::eXPorter2WebApplication.controls.FooterSticky FooterSticky1;
    }
}
