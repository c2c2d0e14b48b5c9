namespace eXPorter2WebApplication {

    public partial class ImportUserStep2 {

        protected global::eXPorter2WebApplication.ImportUserStep2Ctrl ImportUserStep2_1;
    }
}
