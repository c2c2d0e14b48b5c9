namespace eXPorter2WebApplication
{
	public partial class SelectDBTypeCtrl
	{
		protected global::System.Web.UI.WebControls.Label lblSelectDriverName;

		protected global::System.Web.UI.WebControls.Label LabelHeadUnknown;

		protected global::System.Web.UI.WebControls.Label LabelHeadFound;

		protected global::System.Web.UI.WebControls.Label LabelDriverName;

		protected global::eXPorter2Controls.bDropDownList DDLDriverName;

		protected global::System.Web.UI.WebControls.Label LabelNoteFound;

		protected global::System.Web.UI.WebControls.CheckBox ChkClearTablesColumnsCache;

		protected global::System.Web.UI.WebControls.Image imgInfoHelp;

		protected global::System.Web.UI.WebControls.LinkButton LinkButtonChangeDSN;

		protected global::System.Web.UI.WebControls.LinkButton LinkButtonChangeCredentials;

		protected global::System.Web.UI.WebControls.Button ButtonBack;

		protected global::System.Web.UI.WebControls.Button ButtonNext;
	}
}
