namespace eXPorter2WebApplication {
    
    
    public partial class LoggedInUsers {
        
        /// <summary>
        /// LoggedInUsers1 control.
        /// </summary>
        protected global::eXPorter2WebApplication.LoggedInUsersCtrl LoggedInUsers1;
    }
}
