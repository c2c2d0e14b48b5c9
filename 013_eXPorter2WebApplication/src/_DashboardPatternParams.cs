using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    public partial class _DashboardPatternParams : IGather
    {

        /// <summary>
        /// This page takes no parameters, so gathering always succeeds.
        /// </summary>
        public bool Gather()
        {
            return true;
        }

    }//chiude la classe
}//chiude il namespace
