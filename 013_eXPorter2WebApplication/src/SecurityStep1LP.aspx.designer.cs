namespace eXPorter2WebApplication {
    
    
    public partial class SecurityStep1LP {
        
        /// <summary>
        /// SecurityStep1LP1 control.
        /// </summary>
        protected global::eXPorter2WebApplication.SecurityStep1LPCtrl SecurityStep1LP1;
    }
}
