namespace eXPorter2WebApplication
{
    public partial class DashletDetailsCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label lblSubTitle;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel PanelDashletDetails;
        protected global::System.Web.UI.WebControls.Label lblDashboardName;
        protected global::System.Web.UI.WebControls.Label LabelDashboardName;
        protected global::System.Web.UI.WebControls.Label lblDBViewName;
        protected global::eXPorter2Controls.eTextBox TextBoxName;
        protected global::System.Web.UI.WebControls.Label lblDashletSummary;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSummary;
        protected global::System.Web.UI.WebControls.Label lblImageFilePath;
        protected global::System.Web.UI.WebControls.TextBox TextBoxImageFilePath;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseImage;
        protected global::System.Web.UI.WebControls.Label lblDrilldownFilePaths;
        protected global::System.Web.UI.WebControls.Repeater RepeaterDashletLevels;
        protected global::System.Web.UI.WebControls.Button ButtonAddLevel;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderName;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderName3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorImagePath;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderImagePath;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;
        protected global::System.Web.UI.WebControls.Label lblDashletNote;
    }
    public partial class DashletDetails
    {
        protected global::eXPorter2WebApplication.DashletDetailsCtrl DashletDetails1;
    }
}
