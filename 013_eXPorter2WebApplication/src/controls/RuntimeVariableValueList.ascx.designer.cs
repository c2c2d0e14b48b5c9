namespace eXPorter2WebApplication.controls
{
    public partial class RuntimeVariableValueList
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label Label123;
        protected global::System.Web.UI.WebControls.Label LabelTitle0;
        protected global::System.Web.UI.WebControls.Label LabelTitleLPName;
        protected global::System.Web.UI.WebControls.Label LabelTitle1;
        protected global::System.Web.UI.WebControls.Label LabelTitle2;
        protected global::System.Web.UI.WebControls.Label LabelTitleEPName;
        protected global::System.Web.UI.WebControls.Label LabelTitle3;
        protected global::System.Web.UI.WebControls.Label LabelTitleDictName;
        protected global::System.Web.UI.WebControls.Label LabelTitle4;
        protected global::System.Web.UI.WebControls.Label LabelTitleStepNumber;
        protected global::System.Web.UI.WebControls.Repeater RepeaterRuntimeVariables;
    }
}
