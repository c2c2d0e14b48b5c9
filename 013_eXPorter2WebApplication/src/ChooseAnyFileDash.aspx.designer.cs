namespace eXPorter2WebApplication
{
	public partial class ChooseAnyFileDashCtrl
	{
		protected global::System.Web.UI.WebControls.Label Label1;
		protected global::eXPorter2WebApplication.controls.FileManagerControl FileManagerControl1;
		protected global::System.Web.UI.WebControls.Button ButtonCancel;
		protected global::System.Web.UI.WebControls.Button ButtonOK;
	}
}
