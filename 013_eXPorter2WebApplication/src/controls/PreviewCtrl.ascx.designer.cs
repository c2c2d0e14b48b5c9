namespace eXPorter2WebApplication.controls
{
  public partial class PreviewCtrl
  {
    protected global::System.Web.UI.WebControls.Panel PanelWait;
    protected global::eXPorter2WebApplication.controls.WaitPanelCtrl WaitPanelCtrl1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton RefreshTrigger;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton CancelTrigger;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
    protected global::System.Web.UI.WebControls.Panel PanelPreview;
    protected global::System.Web.UI.HtmlControls.HtmlTable TablePreview;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell Td1;
    protected global::System.Web.UI.WebControls.CheckBox CheckboxWrapText;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr2;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell Td2;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr3;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell Td3;
    protected global::System.Web.UI.WebControls.Label LabelRecNumPreviewText;
    protected global::System.Web.UI.WebControls.Label LabelRecNumPreview;
    protected global::System.Web.UI.WebControls.Label LabelRecNumAllText;
    protected global::System.Web.UI.WebControls.Label LabelRecNumAll;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr4;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell Td4;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr5;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell TD5;
    protected global::System.Web.UI.WebControls.Panel divPreviewTable;
    protected global::System.Web.UI.WebControls.Literal LiteralPreview;
    protected global::System.Web.UI.WebControls.Panel PanelOverlay;
    protected global::System.Web.UI.WebControls.Image ImageActivityInd;
    protected global::System.Web.UI.WebControls.Label LabelUnjoined;
    protected global::System.Web.UI.WebControls.Label LabelError;
    protected global::System.Web.UI.WebControls.Panel PanelCancelled;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Panel PanelFatalError;
    protected global::System.Web.UI.WebControls.Label LabelFatalError;
    protected global::System.Web.UI.WebControls.Panel PanelCF;
    protected global::System.Web.UI.WebControls.Label LabelCFIsValid;
  }
}
