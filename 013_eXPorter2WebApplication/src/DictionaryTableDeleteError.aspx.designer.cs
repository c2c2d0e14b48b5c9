namespace eXPorter2WebApplication
{
	public partial class DictionaryTableDeleteError
	{
		protected global::eXPorter2WebApplication.DictionaryTableDeleteErrorCtrl DictionaryTableDeleteError1;
	}
}
