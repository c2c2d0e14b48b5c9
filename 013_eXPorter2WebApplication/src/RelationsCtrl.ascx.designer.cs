namespace eXPorter2WebApplication
{
    public partial class RelationsCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label lblAddRelations;
        protected global::System.Web.UI.WebControls.Panel PanelJoin;
        protected global::eXPorter2Controls.eDropDownList ddlPrimaryTable;
        protected global::eXPorter2Controls.bDropDownList ddlPrimaryColumn;
        protected global::eXPorter2Controls.bDropDownList ddlOperator;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SpanPrimaryType;
        protected global::eXPorter2Controls.eDropDownList ddlSecondaryTable;
        protected global::eXPorter2Controls.bDropDownList ddlSecondaryColumn;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SpanSecondaryType;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblJoinType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblJoin;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldAdd;
        protected global::System.Web.UI.WebControls.Button ButtonUpdate;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldUpdate;
        protected global::eXPorter2Controls.RadioGridView GridViewRelations;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxSort;
        protected global::System.Web.UI.WebControls.Button ButtonEdit;
        protected global::System.Web.UI.WebControls.Button ButtonRemove;
        protected global::System.Web.UI.WebControls.Button ButtonRemoveAll;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.UpdatePanel UpdatePanelBottom;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOk;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldOK_Yes;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldOK_No;
        protected global::System.Web.UI.UpdateProgress UpdateProgressBottom;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderBottom;
    }
}
