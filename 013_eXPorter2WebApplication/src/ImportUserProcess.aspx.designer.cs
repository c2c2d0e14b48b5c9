namespace eXPorter2WebApplication
{
public partial class ImportUserProcess
{
    protected global::eXPorter2WebApplication.ImportUserProcessCtrl ImportUserProcess1;
}
}
