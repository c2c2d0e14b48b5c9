namespace eXPorter2WebApplication {

  public partial class SecurityDictUserCtrl {
    protected global::System.Web.UI.WebControls.Label LabelTitle;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
    protected global::eXPorter2Controls.eTextBox TextBoxUserName;
    protected global::eXPorter2Controls.eTextBox TextBoxFullName;
    protected global::System.Web.UI.WebControls.Label LabelAvailable;
    protected global::System.Web.UI.WebControls.Label LabelSelected;
    protected global::eXPorter2Controls.CheckBoxGridView GridViewDictAvail;
    protected global::System.Web.UI.WebControls.Button ButtonAdd;
    protected global::System.Web.UI.WebControls.Button ButtonRemove;
    protected global::eXPorter2Controls.CheckBoxGridView GridViewDictSel;
    protected global::System.Web.UI.WebControls.Button ButtonCancel;
    protected global::System.Web.UI.WebControls.Button ButtonOK;
    protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    protected global::System.Web.UI.UpdatePanel UpdatePanelDep;
    protected global::System.Web.UI.WebControls.Repeater RepeaterSecurity;
    protected global::System.Web.UI.WebControls.Label lblUserGroupDict;
    protected global::System.Web.UI.UpdatePanel UpdatePanelDictAssignedByGroup;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax_DictAssignedByGroup;
    protected global::eXPorter2Controls.ArrowGridView GridViewDictAssignedByGroup;
    protected global::System.Web.UI.UpdateProgress UpdateProgressDictAssignedByGroup;
    protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderDictAssignedByGroup;
  }
}//end namespace
