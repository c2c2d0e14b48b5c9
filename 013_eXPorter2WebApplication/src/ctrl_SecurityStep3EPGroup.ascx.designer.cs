#pragma warning disable 1591

namespace eXPorter2WebApplication {
    
    
    public partial class SecurityStep3EPGroupCtrl {
        
        /// <summary>
        /// lblUserDictEdit control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblUserDictEdit;
        
        /// <summary>
        /// pnlEPSecurity control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlEPSecurity;
        
        /// <summary>
        /// pnlSearch control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        
        /// <summary>
        /// lblGroup control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblGroup;
        
        /// <summary>
        /// TextBoxUserGroup control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox TextBoxUserGroup;
        
        /// <summary>
        /// lblSelectedDictionaries control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblSelectedDictionaries;
        
        /// <summary>
        /// GridViewDict control.
        /// </summary>
        protected global::eXPorter2Controls.RadioGridView GridViewDict;
        
        /// <summary>
        /// ButtonBack control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button ButtonBack;
        
        /// <summary>
        /// ButtonShowEPs control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button ButtonShowEPs;
        
        /// <summary>
        /// LabelNoDictsAssigned control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label LabelNoDictsAssigned;
    }
}
#pragma warning restore 1591
