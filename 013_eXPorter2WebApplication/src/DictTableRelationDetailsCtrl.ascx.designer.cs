namespace eXPorter2WebApplication
{

  public partial class DictTableRelationDetailsCtrl
  {
      
      protected global::System.Web.UI.WebControls.HiddenField HiddenFieldItems;
      
      protected global::System.Web.UI.WebControls.Label lblSubTitle;
      
      protected global::System.Web.UI.WebControls.Panel pnlTableRalationDetails;
      
      protected global::System.Web.UI.WebControls.Label Label1;
      
      protected global::System.Web.UI.WebControls.Label LabelPrimaryTable;
      
      protected global::eXPorter2Controls.bDropDownList ddlPrimaryColumn;
      
      protected global::System.Web.UI.HtmlControls.HtmlGenericControl SpanPrimaryType;
      
      protected global::eXPorter2Controls.bDropDownList ddlOperator;
      
      protected global::System.Web.UI.WebControls.Label Label2;
      
      protected global::System.Web.UI.WebControls.Label LabelSecondaryTable;
      
      protected global::eXPorter2Controls.bDropDownList ddlSecondaryColumn;
      
      protected global::System.Web.UI.HtmlControls.HtmlGenericControl SpanSecondaryType;
      
      protected global::System.Web.UI.WebControls.Label lblRelationType;
      
      protected global::eXPorter2Controls.bDropDownList ddlRelationType;
      
      protected global::eXPorter2Controls.bListBox ListBoxRelations;
      
      protected global::System.Web.UI.HtmlControls.HtmlImage btnUp;
      
      protected global::System.Web.UI.HtmlControls.HtmlImage btnDown;
      
      protected global::System.Web.UI.WebControls.Button ButtonCancel;
      
      protected global::System.Web.UI.WebControls.Button ButtonOK;
  }
}
