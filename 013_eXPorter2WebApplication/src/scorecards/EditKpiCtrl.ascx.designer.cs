namespace eXPorter2WebApplication.scorecards
{
    public partial class EditKpiCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RadioButton rbEPBased;
        protected global::System.Web.UI.WebControls.RadioButton rbKpiBased;
        protected GridPickBaseEP GridPickBaseEP1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtBaseEPDisplay;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Image imgInfoHelp;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.CheckBox chkAddKpiWeekly;
        protected global::System.Web.UI.WebControls.TextBox txtNameWeekly;
        protected global::System.Web.UI.WebControls.CheckBox chkAddKpiMonthly;
        protected global::System.Web.UI.WebControls.TextBox txtNameMonthly;
        protected GridPickBaseKpi GridPickBaseKpi1;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txtBaseKpiName;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.DropDownList ddlProperAggrFreq;
        protected EditCharacteristicsCtrl EditCharacteristicsCtrl1;
        protected global::System.Web.UI.WebControls.CheckBox chkCopyCharacteristics;
        protected EditCharacteristicsCtrl EditCharacteristicsCtrlWeekly;
        protected EditCharacteristicsCtrl EditCharacteristicsCtrlMonthly;
        protected EditThresholdsCtrl EditThresholdsCtrl1;
        protected global::System.Web.UI.WebControls.CheckBox chkCopyThresholdDef;
        protected EditThresholdsCtrl EditThresholdsCtrlWeekly;
        protected EditThresholdsCtrl EditThresholdsCtrlMonthly;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowModify;
        protected global::System.Web.UI.WebControls.Panel pnlRelations;
        protected KpiRelationsCtrl KpiRelationsCtrl1;
        protected global::System.Web.UI.WebControls.Label Label1234;
        protected global::System.Web.UI.WebControls.Label lblEPNewFreq;
        protected global::System.Web.UI.WebControls.DropDownList ddlEPNewFreq;
        protected GridPickBaseNonKpiEP GridPickBaseNonKpiEP1;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.HiddenField hfBaseKpiId;
        protected global::System.Web.UI.WebControls.HiddenField hfBaseKpiName;
        protected global::System.Web.UI.WebControls.HiddenField hfBaseEPReportId;
        protected global::System.Web.UI.WebControls.HiddenField hfBaseEPSimpleTimePeriod;
        protected global::System.Web.UI.WebControls.Repeater RepeaterInitColumnDescs;
        protected global::System.Web.UI.WebControls.Repeater RepeaterInitColumnIds;
        protected global::System.Web.UI.WebControls.Repeater RepeaterInitColumnIsDates;
        protected global::System.Web.UI.WebControls.Label txtInitSimpleTimePeriod;
        protected global::System.Web.UI.WebControls.Label txtInitChkWeekly;
        protected global::System.Web.UI.WebControls.Label txtInitChkMonthly;
        protected global::System.Web.UI.WebControls.Label txtInitSelectedColumnId;
        protected global::System.Web.UI.WebControls.Label txtInitSelectedDateColumnId;
    }
}
