namespace eXPorter2WebApplication {
    public partial class ChooseFile {
        protected ChooseFileCtrl ChooseFile1;
    }
}
