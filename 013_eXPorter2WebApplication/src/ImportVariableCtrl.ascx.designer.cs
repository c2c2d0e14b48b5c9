namespace eXPorter2WebApplication
{
public partial class ImportVariableCtrl
{
    protected global::System.Web.UI.WebControls.Label LabelTitle;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow TrWarning1;

    protected global::System.Web.UI.WebControls.Label LabelWarning;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow TrWarning2;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;

    protected global::eXPorter2Controls.ArrowGridView GridViewVariables;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::System.Web.UI.WebControls.Button ButtonBack;

    protected global::System.Web.UI.WebControls.Button ButtonImport;

    protected global::System.Web.UI.UpdateProgress UpdateProgress1;

    protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
}
}
