namespace eXPorter2WebApplication
{
    public partial class LPResult
    {
        protected eXPorter2WebApplication.controls.MenuLPRunCtrl MenuLPRunCtrl1;
        protected LPResultCtrl LPResult1;
    }
}
