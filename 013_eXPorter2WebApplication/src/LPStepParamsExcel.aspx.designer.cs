namespace eXPorter2WebApplication
{
    public partial class LPStepParamsExcel
    {
        protected global::eXPorter2WebApplication.LPStepParamsExcelCtrl LPStepParamsExcel1;
    }
}
