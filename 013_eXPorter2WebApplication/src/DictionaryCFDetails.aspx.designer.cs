namespace eXPorter2WebApplication {

    public partial class DictionaryCFDetails {

        protected global::eXPorter2WebApplication.DictionaryCFDetailsCtrl DictionaryCFDetails1;
    }
}
