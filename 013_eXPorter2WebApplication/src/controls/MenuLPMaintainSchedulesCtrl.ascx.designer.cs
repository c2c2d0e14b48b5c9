namespace eXPorter2WebApplication.controls {
    
    
    public partial class MenuLPMaintainSchedulesCtrl : eXPorter2Control {
        
        /// <summary>
        /// LinkGoToDesignLP control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton LinkGoToDesignLP;
        
        /// <summary>
        /// LinkScheduler control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton LinkScheduler;
        
        /// <summary>
        /// LinkMainLog control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HyperLink LinkMainLog;
        
        /// <summary>
        /// LinkDetailedLog control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HyperLink LinkDetailedLog;
    }
}
