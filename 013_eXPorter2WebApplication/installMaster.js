// Script of the pages under eXPorter2Install.Master (sign-in and the install wizard): each control sets its
// managers' client ids in a startup script and calls them.
function exp_el(id) { return id ? document.getElementById(id) : null; }

// Sign-in (LoginCtrl): the screen size goes to the hidden fields the server reads; "remember me" keeps the
// user name in the cookie the server reads on the next visit.
var exp_loginManager = {
  CheckBoxRemember_Id: null, TextBoxUserName_Id: null, HiddenFieldHeight_Id: null, HiddenFieldWidth_Id: null,
  cookieUserName: 'cookie_username',
  GatherResolution: function () {
    var m = exp_loginManager, w = exp_el(m.HiddenFieldWidth_Id), h = exp_el(m.HiddenFieldHeight_Id);
    if (w) w.value = screen.width;
    if (h) h.value = screen.height;
    var remember = exp_el(m.CheckBoxRemember_Id), name = exp_el(m.TextBoxUserName_Id);
    if (remember) remember.onclick = m.RememberUserName;
    if (name) name.onchange = m.RememberUserName;
  },
  RememberUserName: function () {
    var m = exp_loginManager, remember = exp_el(m.CheckBoxRemember_Id), name = exp_el(m.TextBoxUserName_Id);
    if (remember && remember.checked && name)
      document.cookie = m.cookieUserName + '=' + encodeURIComponent(name.value) + '; path=/; max-age=31536000';
    else
      document.cookie = m.cookieUserName + '=; path=/; max-age=0';
  }
};

// Install step 2 (server): "default" puts the default server in the text box; the list is used with
// "select", the text box with "specify".
var exp_installStep2Manager = {
  chkDefault_Id: null, rbSelect_Id: null, rbSpecify_Id: null, ddlServer_Id: null, TextBoxSpecify_Id: null,
  defServerName: '', ImgButtonRefreshServers_Id: null, vce_SelectSpecifyIdArray: [],
  OnLoad: function () {
    var m = exp_installStep2Manager;
    [m.chkDefault_Id, m.rbSelect_Id, m.rbSpecify_Id].forEach(function (id) { var c = exp_el(id); if (c) c.onclick = m.Refresh; });
    m.Refresh();
  },
  Refresh: function () {
    var m = exp_installStep2Manager, def = exp_el(m.chkDefault_Id), select = exp_el(m.rbSelect_Id), specify = exp_el(m.rbSpecify_Id);
    var list = exp_el(m.ddlServer_Id), box = exp_el(m.TextBoxSpecify_Id);
    if (def && def.checked && specify && box) { specify.checked = true; box.value = m.defServerName; }
    if (list) list.disabled = !(select && select.checked);
    if (box) box.readOnly = !(specify && specify.checked) || (def && def.checked);
  }
};

// Install step 3 (security and database): "default" chooses the product's own account and the default
// database; the user name and password are used with "local user" only; the database list with "select",
// the text box with "specify".
var exp_installStep3Manager = {
  step: 2, chkDefault_Id: null, rbUseeXant_Id: null, rbDefUser_Id: null, rbLocalUser_Id: null, TextBoxUserID_Id: null,
  TextBoxPassword_Id: null, ddlDatabase_Id: null, rbDBSelect_Id: null, rbDBSpecify_Id: null, TextBoxDBSpecify_Id: null,
  defDBName: '', vce_userID: null, vce_DBSelectSpecifyIdArray: [], CollapsiblePanelExt_Id: null,
  OnLoad: function () {
    var m = exp_installStep3Manager;
    [m.chkDefault_Id, m.rbUseeXant_Id, m.rbDefUser_Id, m.rbLocalUser_Id, m.rbDBSelect_Id, m.rbDBSpecify_Id].forEach(function (id) {
      var c = exp_el(id); if (c) c.onclick = m.Refresh;
    });
    m.Refresh();
  },
  Refresh: function () {
    var m = exp_installStep3Manager, def = exp_el(m.chkDefault_Id), isDef = def && def.checked;
    if (isDef) {
      [m.rbUseeXant_Id, m.rbDBSpecify_Id].forEach(function (id) { var r = exp_el(id); if (r) r.checked = true; });
      var db = exp_el(m.TextBoxDBSpecify_Id); if (db) db.value = m.defDBName;
    }
    var local = exp_el(m.rbLocalUser_Id), localUser = local && local.checked;
    [m.TextBoxUserID_Id, m.TextBoxPassword_Id].forEach(function (id) { var t = exp_el(id); if (t) t.disabled = !localUser; });
    var dbSelect = exp_el(m.rbDBSelect_Id), dbSpecify = exp_el(m.rbDBSpecify_Id), list = exp_el(m.ddlDatabase_Id), box = exp_el(m.TextBoxDBSpecify_Id);
    if (list) list.disabled = !(dbSelect && dbSelect.checked);
    if (box) box.readOnly = !(dbSpecify && dbSpecify.checked) || isDef;
  }
};

if (window.Sys && Sys.Application) Sys.Application.notifyScriptLoaded();
