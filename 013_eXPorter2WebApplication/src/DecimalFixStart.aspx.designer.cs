namespace eXPorter2WebApplication
{
    public partial class DecimalFixStart
    {
        protected DecimalFixStartCtrl DecimalFixStart1;
    }
}
