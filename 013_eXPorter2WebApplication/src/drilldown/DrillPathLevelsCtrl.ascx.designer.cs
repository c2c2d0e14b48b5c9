namespace eXPorter2WebApplication.drilldown
{
    public partial class DrillPathLevelsCtrl
    {
        protected DrilldownEditTitle DrilldownEditTitle1;
        protected System.Web.UI.WebControls.Repeater repeaterInitValues;
        protected System.Web.UI.WebControls.Repeater repeaterLevels;
        protected System.Web.UI.WebControls.Repeater repeaterValueColumns;
        protected System.Web.UI.WebControls.CheckBox chkSetColors;
        protected System.Web.UI.WebControls.Label lblRound;
        protected System.Web.UI.WebControls.DropDownList ddlRoundNumbers;
        protected System.Web.UI.WebControls.Label lblThousandSep;
        protected System.Web.UI.WebControls.DropDownList ddlThousandSep;
        protected System.Web.UI.WebControls.HiddenField hfLevels;
    }
}
