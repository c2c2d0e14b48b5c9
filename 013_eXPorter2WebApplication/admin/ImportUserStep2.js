// Users and user groups step of the imports (ImportUserStep2.ascx): the server pushes the existing
// user and group names and, row by row, the ids of each row's name box and its two callouts. A ticked
// row needs a name, and the name must not be one of the existing users (groups).
var exp_userImportManager = {
  allUsers: [], allUsergroups: [],
  Reset: function () {
    this.GridViewUsers_Id = null;
    this.textBoxCreate_IdArray = []; this.vceCreate_IdArray = []; this.vceCreate2_IdArray = [];
  },
  ResetUG: function () {
    this.textBoxCreateUG_IdArray = []; this.vceCreateUG_IdArray = []; this.vceCreate2UG_IdArray = [];
  },
  // The row's tick box (the grid's first column).
  Ticked: function (val) {
    var tb = document.getElementById(val.controltovalidate), tr = tb;
    while (tr && tr.tagName != 'TR') tr = tr.parentNode;
    var box = tr ? tr.getElementsByTagName('input')[0] : null;
    return box && box.type == 'checkbox' && box.checked;
  },
  Taken: function (list, name) {
    name = name.toLowerCase();
    for (var i = 0; i < list.length; i++) if (list[i].toLowerCase() == name) return true;
    return false;
  },
  ValidateUserRequired: function (val, args) {
    args.IsValid = !exp_userImportManager.Ticked(val) || args.Value.replace(/^\s+|\s+$/g, '') != '';
  },
  ValidateUserFree: function (val, args) {
    args.IsValid = !exp_userImportManager.Ticked(val) || !exp_userImportManager.Taken(exp_userImportManager.allUsers, args.Value.replace(/^\s+|\s+$/g, ''));
  },
  ValidateUsergroupRequired: function (val, args) {
    exp_userImportManager.ValidateUserRequired(val, args);
  },
  ValidateUsergroupFree: function (val, args) {
    args.IsValid = !exp_userImportManager.Ticked(val) || !exp_userImportManager.Taken(exp_userImportManager.allUsergroups, args.Value.replace(/^\s+|\s+$/g, ''));
  }
};
exp_userImportManager.Reset();
exp_userImportManager.ResetUG();
