namespace eXPorter2WebApplication {


    public partial class ImportDictStep3 {

        protected global::eXPorter2WebApplication.ImportDictStep3Ctrl ImportDictStep3_1;
    }
}
