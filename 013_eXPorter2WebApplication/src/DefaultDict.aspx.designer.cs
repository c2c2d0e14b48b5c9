namespace eXPorter2WebApplication
{
	public partial class DefaultDict
	{
		protected global::eXPorter2WebApplication.DefaultDictCtrl DefaultDict1;
	}
}
