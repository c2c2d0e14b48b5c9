// The "import as" grids of the EP, sub-report, variable, LP, user process and dashboard import steps.
// Each row offers: create (a new name), replace (an existing object, chosen in a list) or use existing
// (another list); the server code pushes the ids of each row's controls into the manager's arrays (in
// row order, after the Reset the header row sends) and calls its handlers from the controls. The name
// chosen in a list goes back in the row's hidden field, which the server reads.
function EXP_ItemImportManager() {
  this.Reset();
}
EXP_ItemImportManager.prototype = {
  Reset: function () {
    var names = ['rbCreate', 'textBoxCreate', 'rbReplace', 'ddlReplace', 'rbUseExisting', 'ddlUseExisting', 'vceCreate',
      'vceCreate2', 'vceReplace', 'vceUseExisting', 'hfReplace', 'hfUseExisting'];
    for (var i = 0; i < names.length; i++) this[names[i] + '_IdArray'] = [];
    this.dictName_Array = []; this.isEP_Array = []; this.owner_Array = []; this.runtime_Array = [];
  },
  el: function (name, i) { var a = this[name + '_IdArray']; return a && a[i] ? document.getElementById(a[i]) : null; },
  // What the row does: 'create' (also when only the name is offered), 'replace' or 'useExisting'.
  Action: function (i) {
    var rb = this.el('rbReplace', i);
    if (rb && rb.checked) return 'replace';
    rb = this.el('rbUseExisting', i);
    if (rb && rb.checked) return 'useExisting';
    return 'create';
  },
  SetState: function (i, off) {
    var action = this.Action(i), tb = this.el('textBoxCreate', i), ddlR = this.el('ddlReplace', i), ddlU = this.el('ddlUseExisting', i);
    if (tb) tb.disabled = off || action != 'create';
    if (ddlR) ddlR.disabled = off || action != 'replace';
    if (ddlU) ddlU.disabled = off || action != 'useExisting';
    var rbs = ['rbCreate', 'rbReplace', 'rbUseExisting'];
    for (var k = 0; k < rbs.length; k++) { var rb = this.el(rbs[k], i); if (rb) rb.disabled = !!off; }
  },
  OnRBCreateClick: function (i) { this.SetState(i); this.Changed(); },
  OnRBReplaceClick: function (i) { this.SetState(i); this.Changed(); },
  OnRBUseExistingClick: function (i) { this.SetState(i); this.Changed(); },
  OnDDLReplaceChange: function (i) { this.el('hfReplace', i).value = this.el('ddlReplace', i).value; },
  OnDDLUseExistingChange: function (i) { this.el('hfUseExisting', i).value = this.el('ddlUseExisting', i).value; },
  Changed: function () { },
  OnLoad: function () {
    for (var i = 0; i < this.textBoxCreate_IdArray.length; i++) this.SetState(i);
    this.Changed();
  },
  OnLoadForDashImport: function () { this.OnLoad(); },
  // The row of a validator's control.
  RowOf: function (id) {
    var names = ['textBoxCreate', 'ddlReplace', 'ddlUseExisting'];
    for (var n = 0; n < names.length; n++) {
      var a = this[names[n] + '_IdArray'];
      for (var i = 0; i < a.length; i++) if (a[i] == id) return i;
    }
    return -1;
  },
  // Validators: a name for a new object (letters, digits and _, not starting with a digit), a choice
  // in the list of the action taken.
  Validator: function (action, test) {
    var m = this;
    return function (val, args) {
      var i = m.RowOf(val.controltovalidate), tb = document.getElementById(val.controltovalidate);
      args.IsValid = i < 0 || (tb && tb.disabled) || m.Action(i) != action || test(args.Value.replace(/^\s+|\s+$/g, ''));
    };
  }
};
function EXP_NewImportManager() {
  var m = new EXP_ItemImportManager();
  m.ValidateCreateRequired = m.Validator('create', function (v) { return v != ''; });
  m.ValidateCreateName = m.Validator('create', function (v) { return /^[A-Za-z_][A-Za-z0-9_]*$/.test(v); });
  m.ValidateReplace = m.Validator('replace', function (v) { return v != ''; });
  m.ValidateUseExisting = m.Validator('useExisting', function (v) { return v != ''; });
  return m;
}
function EXP_EP(dictName, epName) { this.dictName = dictName; this.epName = epName; }
function EXP_LocalEP(dictName, epName) { this.dictName = dictName; this.name = epName; }
function EXP_LocalView(dictName, viewName) { this.dictName = dictName; this.name = viewName; }
function EXP_Variable(owner, runtime, name) { this.owner = owner; this.runtime = runtime; this.name = name; }
function EXP_UsedReport(parentIds) { this.parentIds = parentIds; }

var exp_epImportManager = EXP_NewImportManager();
var exp_varImportManager = EXP_NewImportManager();
var exp_lpImportManager = EXP_NewImportManager();
var exp_processImportManager = EXP_NewImportManager();
var exp_dashImportManager = EXP_NewImportManager();
var exp_subReportImportManager = EXP_NewImportManager();
// Sub-reports: a sub-report is no longer needed when each report that uses it (the main EPs: -1)
// is itself not needed or uses an existing report instead; those rows are skipped (their real
// indexes go to the hidden field hfSkip as "i;j;").
exp_subReportImportManager.Changed = function () {
  var m = this, used = m.usedReports || [], needed = {};
  var shown = function (r) { return r >= m.firstDisplayedRealIndex && r <= m.lastDisplayedRealIndex; };
  var isNeeded = function (r, depth) {
    if (needed.hasOwnProperty(r)) return needed[r];
    var parents = used[r] ? used[r].parentIds : null, result = parents == null || depth > used.length;
    for (var k = 0; !result && k < parents.length; k++) {
      var p = parents[k];
      result = p < 0 || (isNeeded(p, depth + 1) && !(shown(p) && m.Action(p - m.firstDisplayedRealIndex) == 'useExisting'));
    }
    return needed[r] = result;
  };
  var skips = '';
  for (var r = 0; r < used.length; r++) {
    var need = isNeeded(r, 0);
    if (!need) skips += r + ';';
    if (shown(r)) m.SetState(r - m.firstDisplayedRealIndex, !need);
  }
  var hf = document.getElementById(m.hfSkip_Id);
  if (hf) hf.value = skips;
};
