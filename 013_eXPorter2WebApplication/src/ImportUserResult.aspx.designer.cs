namespace eXPorter2WebApplication
{
    public partial class ImportUserResult
    {
        protected ImportUserResultCtrl ImportUserResult1;
    }
}
