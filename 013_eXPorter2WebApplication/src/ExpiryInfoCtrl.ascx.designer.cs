namespace eXPorter2WebApplication
{
    public partial class ExpiryInfoCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblTitle1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label LabelDays;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Button ButtonContinue;
    }
}
