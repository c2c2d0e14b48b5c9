namespace eXPorter2WebApplication
{
    public partial class CriteriaPanelCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::AjaxControlToolkit.TabContainer TabContainer1;
        protected global::AjaxControlToolkit.TabPanel TabColumns;
        protected global::System.Web.UI.UpdatePanel UpdatePanelColumns;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton TabColumnsTrigger;
        protected global::System.Web.UI.WebControls.Panel PanelColumns;
        protected global::eXPorter2WebApplication.controls.ReportCriteria_Columns ReportCriteria_Columns1;
        protected global::System.Web.UI.UpdateProgress UpdateProgressColumns;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderColumns;
        protected global::AjaxControlToolkit.TabPanel TabCriteria;
        protected global::System.Web.UI.UpdatePanel UpdatePanelCriteria;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton TabCriteriaTrigger;
        protected global::System.Web.UI.WebControls.Panel PanelCriteria;
        protected global::eXPorter2WebApplication.controls.ReportCriteria_Criteria ReportCriteria_Criteria1;
        protected global::System.Web.UI.UpdateProgress UpdateProgressCriteria;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderCriteria;
        protected global::AjaxControlToolkit.TabPanel TabSortBy;
        protected global::System.Web.UI.UpdatePanel UpdatePanelSortBy;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton TabSortByTrigger;
        protected global::System.Web.UI.WebControls.Panel PanelSortBy;
        protected global::eXPorter2WebApplication.controls.ReportCriteria_SortBy ReportCriteria_SortBy1;
        protected global::System.Web.UI.UpdateProgress UpdateProgressSortBy;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderSortBy;
        protected global::AjaxControlToolkit.TabPanel TabGroupBy;
        protected global::System.Web.UI.UpdatePanel UpdatePanelGroupBy;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton TabGroupByTrigger;
        protected global::System.Web.UI.WebControls.Panel PanelGroupBy;
        protected global::eXPorter2WebApplication.controls.ReportCriteria_GroupBy ReportCriteria_GroupBy1;
        protected global::System.Web.UI.UpdateProgress UpdateProgressGroupBy;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderGroupBy;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonPreview;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelPreview;
        protected global::System.Web.UI.WebControls.Panel PanelTitle;
        protected global::System.Web.UI.WebControls.Panel PanelBody;
        protected global::System.Web.UI.UpdatePanel UpdatePanelPreview;
        protected global::System.Web.UI.WebControls.Panel PanelPreviewContents;
        protected global::eXPorter2WebApplication.controls.VariableValueListInPopup VariableValueListInPopup1;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton ButtonPreviewTrigger;
        protected global::eXPorter2WebApplication.controls.PreviewCtrl Preview1;
        protected global::System.Web.UI.WebControls.Button ButtonInvisible;
        protected global::System.Web.UI.WebControls.Button ButtonClosePreview;
    }
    public partial class CriteriaPanel
    {
        protected global::eXPorter2WebApplication.CriteriaPanelCtrl CriteriaPanel1;
    }
}
