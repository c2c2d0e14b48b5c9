namespace eXPorter2WebApplication {
    
    
    public partial class OwnershipDashboard {
        
        /// <summary>
        /// OwnershipDashboard1 control.
        /// </summary>
        protected global::eXPorter2WebApplication.OwnershipDashboardCtrl OwnershipDashboard1;
    }
}
