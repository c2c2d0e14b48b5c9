namespace eXPorter2WebApplication {


    public partial class ImportDictStep2 {

        protected global::eXPorter2WebApplication.ImportDictStep2Ctrl ImportDictStep2_1;
    }
}
