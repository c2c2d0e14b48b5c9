namespace eXPorter2WebApplication
{
    public partial class LPDesignerCtrl
    {
        protected System.Web.UI.HtmlControls.HtmlTable TableLPDesigner;
        protected eXPorter2WebApplication.controls.LPDesignerIconMenu LPDesignerIconMenu1;
        protected System.Web.UI.WebControls.Panel PanelLPDesigner;
        protected System.Web.UI.WebControls.Label lblStepsInLP;
        protected eXPorter2Controls.CheckBoxGridView ChkGridViewSteps;
        protected System.Web.UI.WebControls.Button ButtonUp10;
        protected System.Web.UI.WebControls.Button ButtonUp;
        protected System.Web.UI.WebControls.Button ButtonDown;
        protected System.Web.UI.WebControls.Button ButtonDown10;
        protected System.Web.UI.WebControls.Button ButtonAdd;
        protected System.Web.UI.WebControls.Button ButtonRemove;
        protected System.Web.UI.WebControls.Panel pnlLPIsAltered;
    }
}
