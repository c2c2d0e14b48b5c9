namespace eXPorter2WebApplication.scorecards
{
    public partial class EditScorecardCtrl
    {
        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.Label lblNote;
        protected System.Web.UI.WebControls.TextBox txtBgColor;
        protected System.Web.UI.WebControls.TextBox txtMargin;
        protected System.Web.UI.WebControls.TextBox txtBorderColor;
        protected System.Web.UI.WebControls.TextBox txtBorder;
        protected System.Web.UI.WebControls.TextBox txtLineColor;
        protected System.Web.UI.WebControls.TextBox txtLine;
        protected System.Web.UI.WebControls.TextBox txtTargetLineColor;
        protected System.Web.UI.WebControls.TextBox txtTargetLine;
        protected System.Web.UI.WebControls.CheckBox chkScaleForTarget;
        protected System.Web.UI.WebControls.TextBox txtFillColor;
        protected System.Web.UI.WebControls.TextBox txtPointColor;
        protected System.Web.UI.WebControls.TextBox txtPointRadius;
        protected GridPickKpi GridPickKpi1;
        protected System.Web.UI.WebControls.CheckBox chkAllowModify;
        protected GridKpiData GridKpiData1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.HiddenField hfGraphType;
        protected System.Web.UI.WebControls.Label lblDefBgColor;
        protected System.Web.UI.WebControls.Label lblDefBorderColor;
        protected System.Web.UI.WebControls.Label lblDefLineColor;
        protected System.Web.UI.WebControls.Label lblDefTargetLineColor;
        protected System.Web.UI.WebControls.Label lblDefPointColor;
        protected System.Web.UI.WebControls.Label lblDefFillColor;
        protected System.Web.UI.WebControls.Label lblDefBorderPx;
        protected System.Web.UI.WebControls.Label lblDefMarginPx;
        protected System.Web.UI.WebControls.Label lblDefLinePx;
        protected System.Web.UI.WebControls.Label lblDefTargetLinePx;
        protected System.Web.UI.WebControls.Label lblDefPointRadius;
        protected System.Web.UI.WebControls.Label lblDefScaleForTarget;
    }
}
