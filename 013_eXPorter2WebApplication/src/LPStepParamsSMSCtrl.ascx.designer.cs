namespace eXPorter2WebApplication {
    public partial class LPStepParamsSMSCtrl {
        protected global::System.Web.UI.WebControls.Label lblTitle1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_SMS LPStepProc_SMS1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
    }
}
