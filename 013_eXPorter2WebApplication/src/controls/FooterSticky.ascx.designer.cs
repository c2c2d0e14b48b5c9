namespace eXPorter2WebApplication.controls
{
    public partial class FooterSticky
    {
        protected global::System.Web.UI.WebControls.HyperLink lnkLicence;

        protected global::System.Web.UI.WebControls.HyperLink HlContactUs;

        protected global::System.Web.UI.WebControls.HyperLink lnkManual;

        protected global::System.Web.UI.WebControls.Image imgHelp;
    }
}
