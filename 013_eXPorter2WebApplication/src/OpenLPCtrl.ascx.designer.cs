namespace eXPorter2WebApplication {
    public partial class OpenLPCtrl {
        protected global::System.Web.UI.WebControls.Label lblListOfLps;
        protected global::eXPorter2WebApplication.controls.SelectLP SelectLP1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOpen;
    }
}
