namespace eXPorter2WebApplication
{
    public partial class LPStepParamsExcelCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblTitle1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Excel LPStepProc_Excel1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
    }
}
