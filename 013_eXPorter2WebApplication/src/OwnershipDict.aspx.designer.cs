namespace eXPorter2WebApplication
{
	public partial class OwnershipDict
	{
		protected global::eXPorter2WebApplication.OwnershipDictCtrl OwnershipDict1;
	}
}
