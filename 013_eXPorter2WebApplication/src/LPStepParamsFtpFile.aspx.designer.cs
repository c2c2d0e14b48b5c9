namespace eXPorter2WebApplication
{
    public partial class LPStepParamsFtpFile
    {
        protected global::eXPorter2WebApplication.LPStepParamsFtpFileCtrl LPStepParamsFtpFile1;
    }
}
