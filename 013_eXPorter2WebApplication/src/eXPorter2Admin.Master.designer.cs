namespace eXPorter2WebApplication
{
    public partial class eXPorter2Admin
    {
        protected global::System.Web.UI.WebControls.PlaceHolder phCSSJS;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl cssIBuilder;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphHead;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Panel PanelHeader;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphHeader;
        protected global::eXPorter2WebApplication.controls.Header Header1;
        protected global::System.Web.UI.WebControls.Panel PanelMenu;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphMenu;
        protected global::eXPorter2WebApplication.controls.MenuAdminCtrl MenuAdminCtrl1;
        protected global::System.Web.UI.WebControls.Panel PanelMain;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContent;
        protected global::System.Web.UI.WebControls.Panel PanelFooter;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphFooter;
        protected global::eXPorter2WebApplication.controls.FooterSticky FooterSticky1;
    }
}
