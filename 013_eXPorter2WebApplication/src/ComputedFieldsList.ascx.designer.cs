namespace eXPorter2WebApplication
{
    public partial class ComputedFieldsListCtrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::System.Web.UI.WebControls.Label lblComputedList;
        protected global::eXPorter2Controls.RadioGridView GridViewComputedFields;
        protected global::System.Web.UI.WebControls.Button ButtonClose;
        protected global::System.Web.UI.WebControls.Button ButtonRemove;
        protected global::System.Web.UI.WebControls.Button ButtonAddToEP;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.Button ButtonEdit;
        protected global::System.Web.UI.WebControls.Button ButtonAddComputedField;
        protected global::System.Web.UI.WebControls.Label lblAddedCompFieldNote;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
