namespace eXPorter2WebApplication
{
    public partial class ImportVariable
    {
        protected ImportVariableCtrl ImportVariable1;
    }
}
