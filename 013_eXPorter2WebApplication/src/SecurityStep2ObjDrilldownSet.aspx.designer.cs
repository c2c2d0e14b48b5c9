namespace eXPorter2WebApplication
{
    public partial class SecurityStep2ObjDrilldownSet
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected SecurityStep2ObjDrilldownSetGrid SecurityStep2ObjDrilldownSetGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
