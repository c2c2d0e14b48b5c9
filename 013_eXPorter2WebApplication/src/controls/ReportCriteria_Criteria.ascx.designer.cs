namespace eXPorter2WebApplication.controls
{
	public partial class ReportCriteria_Criteria
	{
		protected global::eXPorter2WebApplication.controls.ReportCriteria_CriteriaBasic CriteriaBasic1;
		protected global::eXPorter2WebApplication.controls.ReportCriteria_CriteriaAdv CriteriaAdv1;
	}
}
