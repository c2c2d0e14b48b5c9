namespace eXPorter2WebApplication
{
    public partial class DecimalFixStartCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Panel pnlDictCriteria;

        protected global::System.Web.UI.WebControls.Label Label123;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Button ButtonWork;
    }
}
