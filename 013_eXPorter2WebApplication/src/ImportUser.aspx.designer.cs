namespace eXPorter2WebApplication
{
    public partial class ImportUser
    {
        protected ImportUserCtrl ImportUser1;
    }
}
