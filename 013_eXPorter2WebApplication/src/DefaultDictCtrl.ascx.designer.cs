namespace eXPorter2WebApplication
{
    public partial class DefaultDictCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblChangeDefDict;
        protected global::System.Web.UI.WebControls.Label lblSelectDictionary;
        protected global::eXPorter2Controls.bDropDownList ddlDictionary;
        protected global::System.Web.UI.WebControls.Button ButtonClose;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
    }
}
