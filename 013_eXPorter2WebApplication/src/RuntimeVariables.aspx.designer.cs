using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class RuntimeVariables
    {
        protected RuntimeVariablesCtrl RuntimeVariables1;
    }
}
