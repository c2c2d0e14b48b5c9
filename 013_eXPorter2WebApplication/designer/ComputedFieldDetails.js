// Computed field page: the trees write columns, functions and operators into the formula at the cursor;
// "Replace empty values" goes with numbers and texts only; a data type change of a field the report shows asks
// first; Validate opens the preview popup and posts its trigger.
var exp_computedFieldManager = {
  TextBoxFormula_Id: null, ddlDataType_Id: null, CheckBoxReplaceNull_Id: null, PreviewTrigger_UniqueId: null,
  PanelPreviewContents_Id: null, orgDataTypeValue: null,
  el: function (id) { return document.getElementById(id); },
  Insert: function (text) {
    var t = this.el(this.TextBoxFormula_Id);
    if (!t) return;
    var s = t.selectionStart != null ? t.selectionStart : t.value.length, e = t.selectionEnd != null ? t.selectionEnd : s;
    t.value = t.value.substring(0, s) + text + t.value.substring(e);
    t.focus();
    if (t.setSelectionRange) t.setSelectionRange(s + text.length, s + text.length);
  },
  AddFunction: function (f) { this.Insert(f); },
  AddOperator: function (op) { this.Insert(op); },
  OnDdlDataType: function () {
    var d = this.el(this.ddlDataType_Id), c = this.el(this.CheckBoxReplaceNull_Id);
    if (!d || !c) return;
    var ok = d.value == '0' || d.value == '2' || d.value == '3';
    c.disabled = !ok;
    if (!ok) c.checked = false;
  },
  WarnIfDataTypeChanged: function () {
    var d = this.el(this.ddlDataType_Id);
    if (d && this.orgDataTypeValue != null && d.value != this.orgDataTypeValue)
      return confirm('The report shows this computed field: changing its data type may change criteria and subtotals that use it. Go on?');
    return true;
  },
  // The popup (ModalPopupExtender1, beside the contents panel) is shown, then the trigger posts back.
  Preview: function () {
    var m = window.$find ? $find(this.PanelPreviewContents_Id.replace(/PanelPreviewContents$/, 'ModalPopupExtender1')) : null;
    if (m) m.show();
    var p = this.el(this.PanelPreviewContents_Id);
    if (p) p.style.visibility = 'visible';
    __doPostBack(this.PreviewTrigger_UniqueId, '');
  }
};
