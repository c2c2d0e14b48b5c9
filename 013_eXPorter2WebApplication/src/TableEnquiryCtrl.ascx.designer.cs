namespace eXPorter2WebApplication
{
    public partial class TableEnquiryCtrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::System.Web.UI.WebControls.Label lblMaintableEnquiry;
        protected global::System.Web.UI.WebControls.Label lblDict;
        protected global::eXPorter2Controls.bDropDownList ddlDictionary;
        protected global::System.Web.UI.WebControls.Label lblSchema;
        protected global::eXPorter2Controls.bDropDownList ddlSchema;
        protected global::System.Web.UI.WebControls.Label lblTable;
        protected global::eXPorter2Controls.bDropDownList ddlTable;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_EPs1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_EPs2;
        protected global::System.Web.UI.WebControls.Label lblReports;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_EPs3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_EPs4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td1;
        protected global::System.Web.UI.UpdatePanel UpdatePanelEPs;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax_EPs;
        protected global::eXPorter2Controls.ArrowGridView GridViewEPs;
        protected global::System.Web.UI.UpdateProgress UpdateProgressEPs;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Vars1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Vars2;
        protected global::System.Web.UI.WebControls.Label lblVariables;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Vars3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Vars4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td2;
        protected global::System.Web.UI.UpdatePanel UpdatePanelVars;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax_Vars;
        protected global::eXPorter2Controls.ArrowGridView GridViewVars;
        protected global::System.Web.UI.UpdateProgress UpdateProgressVars;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Views1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Views2;
        protected global::System.Web.UI.WebControls.Label lblViews;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Views3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Views4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td3;
        protected global::System.Web.UI.UpdatePanel UpdatePanelViews;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax_Views;
        protected global::eXPorter2Controls.ArrowGridView GridViewViews;
        protected global::System.Web.UI.UpdateProgress UpdateProgressViews;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Nothing1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TR_Nothing2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
    }
}
