namespace eXPorter2WebApplication.scorecards
{
    public partial class OpenScorecard
    {
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::eXPorter2WebApplication.controls.GoBackCtrl GoBackCtrl1;
        protected global::eXPorter2WebApplication.scorecards.GridKpiData GridKpiData1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.HiddenField hfGraphType;
        protected global::System.Web.UI.WebControls.HiddenField hfDrillKpiResultId;
        protected global::System.Web.UI.WebControls.TextBox txtBgColor;
        protected global::System.Web.UI.WebControls.TextBox txtMargin;
        protected global::System.Web.UI.WebControls.TextBox txtBorderColor;
        protected global::System.Web.UI.WebControls.TextBox txtBorder;
        protected global::System.Web.UI.WebControls.TextBox txtLineColor;
        protected global::System.Web.UI.WebControls.TextBox txtTargetLineColor;
        protected global::System.Web.UI.WebControls.TextBox txtLine;
        protected global::System.Web.UI.WebControls.TextBox txtTargetLine;
        protected global::System.Web.UI.WebControls.TextBox txtFillColor;
        protected global::System.Web.UI.WebControls.TextBox txtPointColor;
        protected global::System.Web.UI.WebControls.TextBox txtPointRadius;
        protected global::System.Web.UI.WebControls.CheckBox chkScaleForTarget;
        protected global::System.Web.UI.WebControls.Label jsIsDrill;
        protected global::System.Web.UI.WebControls.Label lblJsGoBackIdx;
    }
}
