namespace eXPorter2WebApplication
{
	public partial class License
	{
		protected global::eXPorter2WebApplication.LicenseCtrl License1;
	}
}
