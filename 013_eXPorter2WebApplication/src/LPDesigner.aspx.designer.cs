namespace eXPorter2WebApplication
{
    public partial class LPDesigner
    {
        protected global::eXPorter2WebApplication.LPDesignerCtrl LPDesigner1;
    }
}
