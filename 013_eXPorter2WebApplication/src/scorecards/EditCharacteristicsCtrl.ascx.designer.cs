namespace eXPorter2WebApplication.scorecards
{
    public partial class EditCharacteristicsCtrl
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.DropDownList ddlProperPot;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.DropDownList ddlAggrFun;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtUnitOfMeasure;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.CheckBox chkTargetScore;
        protected global::System.Web.UI.WebControls.TextBox txtTargetScore;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox txtDecimalPlaces;
    }
}
