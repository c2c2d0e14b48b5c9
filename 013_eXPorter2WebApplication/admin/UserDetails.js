// Client side of the user details control (and of the Active Directory settings' role boxes, which
// have no professional roles): the "allow" check box's wording follows the designer role, professional
// roles cover the single roles of their kind, and the system administrator's boxes stay as the server set them.
var exp_userDetailsManager = {
  el: function (id) { return id ? document.getElementById(id) : null; },
  OnRoleChange: function (sender) {
    var m = exp_userDetailsManager;
    var designer = m.el(m.CheckBoxDesigner_Id), proDesigner = m.el(m.CheckBoxProDesigner_Id) || {}, proUser = m.el(m.CheckBoxProUser_Id) || {};
    if (!designer) return;
    var label = m.el(m.CheckBoxAllowLabel_Id);
    if (label) label.innerHTML = (designer.checked || proDesigner.checked) ? m.CheckBoxAllow_DesignerText : m.CheckBoxAllow_NonDesignerText;
    if (m.isSysAdmin) return;
    var designers = [m.CheckBoxDesigner_Id, m.CheckBoxDashDesigner_Id, m.CheckBoxDrillDesigner_Id, m.CheckBoxKpiDesigner_Id];
    var users = [m.CheckBoxNonDesigner_Id, m.CheckBoxDashUser_Id, m.CheckBoxDrillUser_Id, m.CheckBoxKpiUser_Id];
    for (var i = 0; i < designers.length; i++) {
      m.el(designers[i]).disabled = !!proDesigner.checked;
      m.el(users[i]).disabled = !!(proDesigner.checked || proUser.checked);
    }
  },
  ValidateRoles: function (source, args) {
    var m = exp_userDetailsManager;
    var ids = [m.CheckBoxAdmin_Id, m.CheckBoxDesigner_Id, m.CheckBoxNonDesigner_Id, m.CheckBoxDashDesigner_Id, m.CheckBoxDashUser_Id,
      m.CheckBoxDrillDesigner_Id, m.CheckBoxDrillUser_Id, m.CheckBoxKpiDesigner_Id, m.CheckBoxKpiUser_Id, m.CheckBoxProDesigner_Id, m.CheckBoxProUser_Id];
    args.IsValid = false;
    for (var i = 0; i < ids.length; i++) if (m.el(ids[i]) && m.el(ids[i]).checked) args.IsValid = true;
  },
  AlertAndRedirect: function (msg, url) {
    alert(msg);
    window.location = url;
  }
};
if (window.Sys && Sys.Application) Sys.Application.notifyScriptLoaded();
