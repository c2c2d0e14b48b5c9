namespace eXPorter2WebApplication
{
	public partial class DictTableRelationDetails
	{
		protected global::eXPorter2WebApplication.DictTableRelationDetailsCtrl DictTableRelationDetails1;
	}
}
