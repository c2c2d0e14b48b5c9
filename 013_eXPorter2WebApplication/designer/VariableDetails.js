// Variable details page: the kind of variable (runtime or predefined) decides whether the value row
// or the "Values..." button is shown; the value is checked against the data type; a changed data type
// of an existing variable is confirmed before saving. The page sets the element ids below.
var exp_variableManager = {
  ButtonRuntimeAdvanced_Id: null, TrValue_Id: null, ddlDataType_Id: null, rbPredefined_Id: null,
  ImagePickDateForValue_Id: null, TextBoxValue_Id: null, orgDataTypeValue: null, advDataTypeValue: null,
  el: function (id) { return id ? document.getElementById(id) : null; },
  IsPredefined: function () { var r = this.el(this.rbPredefined_Id); return r ? r.checked : false; },
  OnTypeChange: function () {
    var pre = this.IsPredefined(), tr = this.el(this.TrValue_Id), b = this.el(this.ButtonRuntimeAdvanced_Id);
    if (tr) tr.style.visibility = pre ? 'visible' : 'hidden';
    if (b) b.style.visibility = pre ? 'hidden' : 'visible';
    this.OnDataTypeChange();
  },
  OnDataTypeChange: function () {
    var img = this.el(this.ImagePickDateForValue_Id), d = this.el(this.ddlDataType_Id);
    if (img && d) img.style.visibility = (this.IsPredefined() && d.value == '1') ? 'visible' : 'hidden';
  },
  // Client validation of the predefined value: a number or a date when the data type asks for it.
  ValidateValue: function (source, args) {
    var m = exp_variableManager, t = m.el(m.TextBoxValue_Id), d = m.el(m.ddlDataType_Id);
    args.IsValid = true;
    if (!t || !d || !m.IsPredefined()) return;
    var v = t.value.replace(/^\s+|\s+$/g, '');
    if (d.value == '0') args.IsValid = v != '' && !isNaN(Number(v.replace(',', '.')));
    else if (d.value == '1') args.IsValid = v != '' && EXP_IsDate(v);
  },
  WarnIfDataTypeChanged: function () {
    var d = this.el(this.ddlDataType_Id);
    if (!d || this.orgDataTypeValue == null || d.value == this.orgDataTypeValue) return true;
    return confirm('The data type of the variable has changed: criteria comparing with it will be removed. Save anyway?');
  },
  // OK of the delete confirmation posts the Delete button back.
  DeleteConfirmed: function () {
    var inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++)
      if (/ButtonDelete$/.test(inputs[i].id)) { __doPostBack(inputs[i].name, ''); return; }
  }
};
