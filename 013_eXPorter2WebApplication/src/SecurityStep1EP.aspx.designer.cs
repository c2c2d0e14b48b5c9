namespace eXPorter2WebApplication
{
	public partial class SecurityStep1EP
	{
		protected global::eXPorter2WebApplication.SecurityStep1EPCtrl SecurityStep1EP1;
	}
}
