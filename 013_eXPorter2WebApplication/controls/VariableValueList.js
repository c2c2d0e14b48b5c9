// Runtime variable values asked before a report or LP runs.
// exp_runtimeVariableValidate: client checks of a typed value (number, date, text) and of a list or
// drop-down choice, and the "Ignore" box that switches a variable's input off.
// exp_runVarListManager: the LP form, where each variable's input is registered as a group that may be
// ignored or take its values from another variable of the LP.
function exp_rv_el(id) { return id ? document.getElementById(id) : null; }
function exp_rv_sibling(src, from, to) {
  var id = (src && src.id) ? src.id : '';
  var i = id.lastIndexOf(from);
  return i >= 0 ? exp_rv_el(id.substring(0, i) + to + id.substring(i + from.length)) : null;
}
function exp_rv_ignored(src, validatorName) {
  var c = exp_rv_sibling(src, validatorName, 'CheckBoxIgnore');
  return c && c.checked;
}
function exp_rv_allowedEmpty(ctrl) {
  var ids = exp_runVarListManager.allowedEmpty_Ids;
  for (var i = 0; ctrl && i < ids.length; i++) if (ids[i] == ctrl.id) return true;
  return false;
}
var scwNextAction = null;

var exp_runtimeVariableValidate = {
  trim: function (s) { return (s || '').replace(/^\s+|\s+$/g, ''); },
  // The typed value is read from the text box beside the validator; a variable left empty passes only
  // where the form allows empty values.
  check: function (src, args, valid) {
    var t = exp_rv_sibling(src, 'CustomValidatorTextBox', 'TextBoxValue');
    var v = t ? exp_runtimeVariableValidate.trim(t.value) : '';
    args.IsValid = !t || t.disabled || exp_rv_ignored(src, 'CustomValidatorTextBox') || (v == '' ? exp_rv_allowedEmpty(t) : valid(v));
  },
  ValidateVariableValue_Number: function (src, args) {
    exp_runtimeVariableValidate.check(src, args, function (v) { return !isNaN(Number(v.replace(',', '.'))); });
  },
  ValidateVariableValue_Date: function (src, args) {
    exp_runtimeVariableValidate.check(src, args, EXP_IsDate);
  },
  ValidateVariableValue_Text: function (src, args) {
    exp_runtimeVariableValidate.check(src, args, function (v) { return true; });
  },
  // A list box needs at least one selected value, a drop-down a value other than the empty first one.
  ValidateListBox: function (src, args) {
    args.IsValid = true;
    if (exp_rv_ignored(src, 'CustomValidatorListBox')) return;
    var l = exp_rv_sibling(src, 'CustomValidatorListBox', 'ListBoxItems'), d = exp_rv_sibling(src, 'CustomValidatorListBox', 'ddlItem');
    if (l) { args.IsValid = l.selectedIndex >= 0; return; }
    if (d) args.IsValid = d.value != '' && d.value != '-1';
  },
  ValidateDDL: function (src, args) {
    var d = exp_rv_sibling(src, 'CustomValidatorDDL', 'ddlItem');
    args.IsValid = exp_rv_ignored(src, 'CustomValidatorDDL') || !d || (d.value != '' && d.value != '-1');
  },
  EnableDisable: function (chkId, ctrlId, imgId) {
    var off = exp_rv_el(chkId).checked, c = exp_rv_el(ctrlId), img = exp_rv_el(imgId);
    if (c) c.disabled = off;
    if (img) img.disabled = off;
  }
};

var exp_runVarListManager = {
  TDValues_Id: null, allowedEmpty_Ids: [], groups: {},
  // One group per variable: its ignore box, its input, date picker, validation group, callout, the
  // drop-down naming the variable it copies its values from, and the buttons of a by-hand list.
  RegisterGroup: function (ignoreId, inputId, pickDateId, valGroup, calloutId, useValueFromId, varIdent, buttonIds, defCopyFromVarIdent) {
    var g = { ignoreId: ignoreId, inputId: inputId, pickDateId: pickDateId, valGroup: valGroup, useValueFromId: useValueFromId,
      varIdent: varIdent, buttonIds: buttonIds || [], defCopyFromVarIdent: defCopyFromVarIdent };
    this.groups[varIdent] = g;
    var me = this, chk = exp_rv_el(ignoreId), from = exp_rv_el(useValueFromId);
    if (chk) chk.onclick = function () { me.Refresh(g); };
    if (from) from.onchange = function () { me.Refresh(g); };
    this.Refresh(g);
  },
  // An ignored variable, or one copying another's values, has its own input switched off.
  Refresh: function (g) {
    var chk = exp_rv_el(g.ignoreId), from = exp_rv_el(g.useValueFromId);
    var off = (chk && chk.checked) || (from && from.value != '' && from.selectedIndex > 0);
    var ids = [g.inputId, g.pickDateId].concat(g.buttonIds);
    for (var i = 0; i < ids.length; i++) { var c = exp_rv_el(ids[i]); if (c) c.disabled = !!off; }
  },
  OnInputChange: function (input) { },
  OnCalendarClosed: { runsAfterSCW: function (img, textBoxId) { return null; } }
};
