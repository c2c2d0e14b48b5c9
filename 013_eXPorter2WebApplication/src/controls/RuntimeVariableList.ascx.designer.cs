namespace eXPorter2WebApplication.controls
{
	public partial class RuntimeVariableList
	{
		protected global::System.Web.UI.WebControls.Button ButtonOKTop;
		protected global::System.Web.UI.WebControls.Button ButtonCancelTop;
		protected global::System.Web.UI.WebControls.Button ButtonClearTop;
		protected global::System.Web.UI.WebControls.Button ButtonProposeCopyRulesTop;
		protected global::System.Web.UI.WebControls.CheckBox chkHideBlocked;
		protected global::System.Web.UI.HtmlControls.HtmlTableCell TDValues;
		protected global::System.Web.UI.WebControls.Label LabelNoVars;
		protected global::System.Web.UI.WebControls.Repeater RepeaterRuntimeVariableLists;
		protected global::System.Web.UI.WebControls.Button ButtonOK;
		protected global::System.Web.UI.WebControls.Button ButtonCancel;
		protected global::System.Web.UI.WebControls.Button ButtonClear;
		protected global::System.Web.UI.WebControls.Button ButtonProposeCopyRules;
	}
}
