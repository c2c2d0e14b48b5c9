// A list of values typed by hand for a runtime variable that takes many values: the text box and Add
// put a value in the list box, Remove takes the selected ones out, and the hidden field keeps the list
// one value a line for the server. Column types: 0 number, 1 date, 2 text.
function EXP_ListByHandManager(columnType, addId, delId, textId, listId, hiddenId, valGroupAdd, valGroupList, pickDateId) {
  this.columnType = columnType; this.addId = addId; this.delId = delId; this.textId = textId; this.listId = listId;
  this.hiddenId = hiddenId; this.valGroupAdd = valGroupAdd; this.valGroupList = valGroupList; this.pickDateId = pickDateId;
  var me = this;
  // The validators call these as plain functions, so they are bound to this object.
  this.Validate = function (src, args) {
    var v = (document.getElementById(me.textId).value || '').replace(/^\s+|\s+$/g, '');
    if (v == '') args.IsValid = false;
    else if (me.columnType == 0) args.IsValid = !isNaN(Number(v.replace(',', '.')));
    else if (me.columnType == 1) args.IsValid = EXP_IsDate(v);
    else args.IsValid = true;
  };
  this.ValidateList = function (src, args) {
    var l = document.getElementById(me.listId);
    args.IsValid = l.disabled || l.options.length > 0 ||
      (typeof exp_runVarListManager != 'undefined' && exp_runVarListManager.allowedEmpty_Ids.indexOf(me.listId) >= 0);
  };
}
EXP_ListByHandManager.prototype = {
  AddItem: function (listBox, text, value) {
    for (var i = 0; i < listBox.options.length; i++) if (listBox.options[i].value == value) return;
    listBox.options[listBox.options.length] = new Option(text, value);
  },
  TryAddListItem: function () {
    if (typeof Page_ClientValidate == 'function' && !Page_ClientValidate(this.valGroupAdd)) return false;
    var t = document.getElementById(this.textId), v = t.value.replace(/^\s+|\s+$/g, '');
    this.AddItem(document.getElementById(this.listId), v, v);
    t.value = '';
    this.SaveValues();
    return false;
  },
  DelValue: function () {
    var l = document.getElementById(this.listId);
    for (var i = l.options.length - 1; i >= 0; i--) if (l.options[i].selected) l.remove(i);
    this.SaveValues();
    return false;
  },
  SaveValues: function () {
    var l = document.getElementById(this.listId), v = [];
    for (var i = 0; i < l.options.length; i++) v.push(l.options[i].value);
    document.getElementById(this.hiddenId).value = v.join('\r\n');
  },
  // The "Ignore" box of the variable switches the whole list off.
  EnableDisable: function (chkId) {
    var off = document.getElementById(chkId).checked, ids = [this.addId, this.delId, this.textId, this.listId, this.pickDateId];
    for (var i = 0; i < ids.length; i++) { var c = document.getElementById(ids[i]); if (c) c.disabled = off; }
  }
};
