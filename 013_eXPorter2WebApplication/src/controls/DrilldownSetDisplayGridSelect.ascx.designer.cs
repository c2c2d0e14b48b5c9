namespace eXPorter2WebApplication.controls {
    
    
    public partial class DrilldownSetDisplayGridSelect : eXPorter2Controls.eControl {
        
        /// <summary>
        /// ddlDisplayGrid control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlSelect ddlDisplayGrid;
    }
}
