#pragma warning disable 1591

namespace eXPorter2WebApplication {
    
    
    public partial class SecurityDashUser {
        
        /// <summary>
        /// SecurityDashUser1 control.
        /// </summary>
        protected global::eXPorter2WebApplication.SecurityDashUserCtrl SecurityDashUser1;
    }
}
#pragma warning restore 1591
