// Role tick boxes of the user details page and of the Active Directory integration settings page. Each page sets
// the boxes' client ids (..._Id) and texts in its startup script. OnRoleChange keeps the "allow" box's label in
// step with the Designer box and keeps SysAdmin an administrator; AlertAndRedirect tells the user and moves on.
var exp_userDetailsManager = {
  CheckBoxAdmin_Id: null, CheckBoxDesigner_Id: null, CheckBoxNonDesigner_Id: null,
  CheckBoxDashDesigner_Id: null, CheckBoxDashUser_Id: null, CheckBoxDrillDesigner_Id: null, CheckBoxDrillUser_Id: null,
  CheckBoxKpiDesigner_Id: null, CheckBoxKpiUser_Id: null, CheckBoxProDesigner_Id: null, CheckBoxProUser_Id: null,
  CheckBoxAllowLabel_Id: null, CheckBoxAllow_DesignerText: "", CheckBoxAllow_NonDesignerText: "", isSysAdmin: false,

  OnRoleChange: function (sender) {
    var el = function (id) { return id ? document.getElementById(id) : null; };
    var label = el(this.CheckBoxAllowLabel_Id), designer = el(this.CheckBoxDesigner_Id), admin = el(this.CheckBoxAdmin_Id);
    if (label && designer)
      label.innerHTML = designer.checked ? this.CheckBoxAllow_DesignerText : this.CheckBoxAllow_NonDesignerText;
    if (admin && this.isSysAdmin)
      admin.checked = true;
  },

  AlertAndRedirect: function (message, url) {
    alert(message);
    window.location = url;
  }
};
