namespace eXPorter2WebApplication
{
    public partial class EditLPStep
    {
        protected global::eXPorter2WebApplication.EditLPStepCtrl EditLPStep1;
    }
}
