namespace eXPorter2WebApplication {


    public partial class SelectColumnsCtrl {

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;

        protected global::eXPorter2Controls.eLabel LabelTitle;

        protected global::eXPorter2WebApplication.controls.EditChkDataGrid EditChkDataGrid1;

        protected global::System.Web.UI.WebControls.Button ButtonSelectAll;

        protected global::System.Web.UI.WebControls.Button ButtonDeselectAll;

        protected global::System.Web.UI.WebControls.Button ButtonCleanTable;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Button ButtonDone;

        protected global::System.Web.UI.WebControls.Button ButtonCancelList;

        protected global::System.Web.UI.WebControls.Button ButtonOk;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
