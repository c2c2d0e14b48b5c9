namespace eXPorter2WebApplication
{
	public partial class SelectColumns
	{
		protected global::eXPorter2WebApplication.SelectColumnsCtrl SelectColumns1;
	}
}
