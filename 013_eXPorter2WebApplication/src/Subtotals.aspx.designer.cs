namespace eXPorter2WebApplication
{
    public partial class Subtotals
    {
        protected global::eXPorter2WebApplication.SubtotalsCtrl Subtotals1;
    }
}
