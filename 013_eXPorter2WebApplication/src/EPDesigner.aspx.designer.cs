namespace eXPorter2WebApplication {
    public partial class EPDesigner {
        protected EPDesignerCtrl EPDesigner1;
    }
}
