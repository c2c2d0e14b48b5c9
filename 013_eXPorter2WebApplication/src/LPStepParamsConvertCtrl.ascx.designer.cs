namespace eXPorter2WebApplication
{
    public partial class LPStepParamsConvertCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblTitle1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Convert LPStepProc_Convert1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonPreview;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
    }
}
