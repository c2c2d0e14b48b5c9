namespace eXPorter2WebApplication {
    public partial class EPTypes {
        protected EPTypesCtrl EPTypes1;
    }
}
