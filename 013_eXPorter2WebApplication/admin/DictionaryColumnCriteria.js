// Criterion page: the column list comes from AjaxDictCriteria.aspx (cmd=columns) with each
// column's type and allowed operations; the operation picks the value panel (14 range, 8 and 13
// list, others one value). List items go to the server in HiddenFieldItems, one a line.
function EXP_DictCriteriaStartValues(v) { for (var k in v) this[k] = v[k]; }
var exp_dictColumnCriteria = {
  startValues: null,
  names: ['begins with', 'contains', 'does not begin with', 'does not contain', 'does not end with', 'is not equal to',
    'ends with', 'is equal to', 'is in list', 'is greater than or equal to', 'is greater than', 'is less than or equal to',
    'is less than', 'is not in list', 'is between', 'is true', 'is false', 'is not true', 'is not false', 'is true (FCSP)', 'is false (FCSP)'],
  typeNames: ['number', 'date', 'text', 'long text', 'other'],
  el: function (id) { return document.getElementById(id); },
  columns: {},
  SelectStartTable: function () {
    var sv = this.startValues;
    if (sv && sv.startTableDesc) this.el(this.ddlTableName_Id).value = sv.startTableDesc;
    if (sv && sv.startList) { this.el(this.HiddenFieldItems_Id).value = sv.startList.replace(/\r\n/g, '\n'); }
    this.TableOnChange();
  },
  TableOnChange: function () {
    var me = this, t = this.el(this.ddlTableName_Id), c = this.el(this.ddlColumnName_Id), sv = this.startValues || {};
    c.options.length = 0; this.columns = {};
    if (!t.value || t.value == '-1') { this.ColumnOnChange(); return; }
    var x = new XMLHttpRequest();
    x.open('GET', 'AjaxDictCriteria.aspx?cmd=columns&dsnName=' + encodeURIComponent(this.dsnName) + '&cmdDict=' + encodeURIComponent(this.cmdDict) +
      '&cmdDictName=' + encodeURIComponent(this.cmdDictName) + '&tableDesc=' + encodeURIComponent(t.value), true);
    x.onreadystatechange = function () {
      if (x.readyState != 4 || !x.responseXML) return;
      var cols = x.responseXML.getElementsByTagName('column');
      for (var i = 0; i < cols.length; i++) {
        var n = cols[i].getAttribute('name'), o = new Option(n, n);
        me.columns[n] = { type: cols[i].getAttribute('columnType'), ops: cols[i].getAttribute('operations').split(',') };
        if (n == sv.startColumnName) o.selected = true;
        c.options[c.options.length] = o;
      }
      me.ColumnOnChange();
    };
    x.send(null);
  },
  ColumnOnChange: function () {
    var c = this.el(this.ddlColumnName_Id), o = this.el(this.ddlOperation_Id), col = this.columns[c.value], sv = this.startValues || {};
    o.options.length = 0;
    this.el(this.SpanColumnType_Id).innerHTML = col ? (this.typeNames[col.type] || '') : '';
    if (col) for (var i = 0; i < col.ops.length; i++) {
      var op = new Option(this.names[col.ops[i]] || col.ops[i], col.ops[i]);
      if (String(sv.startOperation) == col.ops[i]) op.selected = true;
      o.options[o.options.length] = op;
    }
    this.OperationOnChange();
  },
  OperationOnChange: function () {
    var v = this.el(this.ddlOperation_Id).value, sv = this.startValues || {};
    var range = v == '14', list = v == '8' || v == '13', none = v >= 15 && v <= 20;
    this.el(this.PanelRange_Id).style.display = range ? '' : 'none';
    this.el(this.PanelList_Id).style.display = list ? '' : 'none';
    this.el(this.PanelSingleValue_Id).style.display = range || list || none ? 'none' : '';
    if (sv.startSingleValue != null && !this.el(this.TextBoxSingleValue_Id).value) this.el(this.TextBoxSingleValue_Id).value = sv.startSingleValue;
    if (sv.startRangeFrom != null && !this.el(this.TextBoxRangeFrom_Id).value) this.el(this.TextBoxRangeFrom_Id).value = sv.startRangeFrom;
    if (sv.startRangeTo != null && !this.el(this.TextBoxRangeTo_Id).value) this.el(this.TextBoxRangeTo_Id).value = sv.startRangeTo;
    this.ShowItems();
  },
  ShowItems: function () {
    var l = this.el(this.ListBoxList_Id), items = this.el(this.HiddenFieldItems_Id).value.split('\n');
    l.options.length = 0;
    for (var i = 0; i < items.length; i++) if (items[i] != '') l.options[l.options.length] = new Option(items[i], items[i]);
  },
  AddItem: function () {
    var t = this.el(this.TextBoxList_Id), h = this.el(this.HiddenFieldItems_Id);
    if (t.value == '') return;
    h.value = (h.value ? h.value + '\n' : '') + t.value; t.value = ''; this.ShowItems();
  },
  RemoveItem: function () {
    var l = this.el(this.ListBoxList_Id), h = this.el(this.HiddenFieldItems_Id);
    if (l.selectedIndex < 0) return;
    var items = h.value.split('\n').filter(function (s) { return s != ''; });
    items.splice(l.selectedIndex, 1); h.value = items.join('\n'); this.ShowItems();
  }
};
