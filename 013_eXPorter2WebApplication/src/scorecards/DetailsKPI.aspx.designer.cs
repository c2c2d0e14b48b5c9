namespace eXPorter2WebApplication.scorecards
{
    public partial class DetailsKPI
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::eXPorter2WebApplication.controls.GoBackCtrl GoBackCtrl1;
        protected global::System.Web.UI.WebControls.HyperLink lnkDetailsData;
        protected global::System.Web.UI.WebControls.Label lblExecutionDate;
        protected global::System.Web.UI.WebControls.Label lblAggrFunc;
        protected global::System.Web.UI.WebControls.Label lblAggrValue;
        protected global::System.Web.UI.WebControls.Label lblTargetValue;
        protected global::System.Web.UI.WebControls.Label lblDiffValue;
        protected global::System.Web.UI.WebControls.Label lblChangeValue;
        protected global::System.Web.UI.WebControls.Label lblSource;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdChangeColor1;
        protected global::System.Web.UI.WebControls.Label lblChangeValue12;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdChangeColor2;
        protected global::System.Web.UI.WebControls.Label lblChangeValue23;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdChangeColor3;
        protected global::System.Web.UI.WebControls.Label lblChangeValue34;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdChangeColor4;
        protected global::System.Web.UI.WebControls.Label lblChangeValue45;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdChangeColor5;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDiffColor1;
        protected global::System.Web.UI.WebControls.Label lblDiffValue12;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDiffColor2;
        protected global::System.Web.UI.WebControls.Label lblDiffValue23;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDiffColor3;
        protected global::System.Web.UI.WebControls.Label lblDiffValue34;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDiffColor4;
        protected global::System.Web.UI.WebControls.Label lblDiffValue45;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDiffColor5;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
