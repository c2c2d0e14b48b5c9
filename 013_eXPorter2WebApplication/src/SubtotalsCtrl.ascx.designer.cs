namespace eXPorter2WebApplication
{
    public partial class SubtotalsCtrl
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldFun;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldGroup;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Panel pnlFunCol;
        protected global::System.Web.UI.WebControls.Label lblAggr;
        protected global::System.Web.UI.WebControls.Label lblAgg;
        protected global::eXPorter2Controls.bListBox ListBoxFun;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorFun;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFun;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnRemoveFun;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnFun;
        protected global::System.Web.UI.WebControls.DropDownList ddlSubtotalFun;
        protected global::System.Web.UI.WebControls.Panel pnlGroupByCol;
        protected global::System.Web.UI.WebControls.Label lblGroupby;
        protected global::System.Web.UI.WebControls.Label lblGroup;
        protected global::eXPorter2Controls.bListBox ListBoxGroup;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorGroup;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderGroup;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnRemoveGroup;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnGroup;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnRemoveSubtotal;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
    }
}
