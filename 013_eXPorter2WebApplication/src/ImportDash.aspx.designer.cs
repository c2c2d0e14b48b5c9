namespace eXPorter2WebApplication {


    public partial class ImportDash {

        protected global::eXPorter2WebApplication.ImportDashCtrl ImportDash1;
    }
}
