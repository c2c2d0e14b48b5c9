namespace eXPorter2WebApplication
{
	public partial class DSNLogin
	{
		protected global::eXPorter2WebApplication.DSNLoginCtrl DSNLogin1;
	}
}
