// Report relations page: choosing a table fills its column list from AjaxRelations.aspx (cmd=columns: each column's
// description and type); Edit puts the relation's tables and columns back (startValues). The column lists are posted
// under their own names, which the server reads.
function EXP_RelationsStartValues(v) { for (var k in v) this[k] = v[k]; }
var exp_relations = {
  ddlPrimaryTable_Id: null, ddlPrimaryColumn_Id: null, ddlSecondaryTable_Id: null, ddlSecondaryColumn_Id: null,
  CheckBoxSort_Id: null, ddlOperator_Id: null, SpanPrimaryType_Id: null, SpanSecondaryType_Id: null,
  startValues: null, types: {},
  typeNames: ['number', 'date', 'text', 'long text', 'other'],
  el: function (id) { return document.getElementById(id); },
  // The column list and type label that go with a table list.
  Pair: function (combo) {
    return combo.id == this.ddlPrimaryTable_Id ? [this.ddlPrimaryColumn_Id, this.SpanPrimaryType_Id] : [this.ddlSecondaryColumn_Id, this.SpanSecondaryType_Id];
  },
  ComboOnChange: function (combo, select) {
    var me = this, p = this.Pair(combo), c = this.el(p[0]);
    c.options.length = 0; this.el(p[1]).innerHTML = '';
    if (!combo.value) return;
    var x = new XMLHttpRequest();
    x.open('GET', 'AjaxRelations.aspx?cmd=columns&tableDesc=' + encodeURIComponent(combo.value), true);
    x.onreadystatechange = function () {
      if (x.readyState != 4 || !x.responseXML) return;
      var cols = x.responseXML.getElementsByTagName('column');
      me.types[p[0]] = {};
      for (var i = 0; i < cols.length; i++) {
        var d = cols[i].getAttribute('columnDesc');
        me.types[p[0]][d] = cols[i].getAttribute('columnType');
        c.options[c.options.length] = new Option(d, d);
      }
      me.SortColumns();
      if (select) c.value = select;
      me.ColumnOnChange(c);
    };
    x.send(null);
  },
  ColumnOnChange: function (c) {
    var span = this.el(c.id == this.ddlPrimaryColumn_Id ? this.SpanPrimaryType_Id : this.SpanSecondaryType_Id);
    var t = (this.types[c.id] || {})[c.value];
    if (span) span.innerHTML = t != null ? (this.typeNames[t] || '') : '';
  },
  SortColumns: function () {
    var cb = this.el(this.CheckBoxSort_Id);
    if (!cb || !cb.checked) return;
    var ids = [this.ddlPrimaryColumn_Id, this.ddlSecondaryColumn_Id];
    for (var k = 0; k < ids.length; k++) {
      var c = this.el(ids[k]), v = c.value, o = [];
      for (var i = 0; i < c.options.length; i++) o.push(c.options[i].value);
      o.sort(function (a, b) { return a.toLowerCase() < b.toLowerCase() ? -1 : 1; });
      c.options.length = 0;
      for (i = 0; i < o.length; i++) c.options[i] = new Option(o[i], o[i]);
      c.value = v;
    }
  },
  // A relation needs both tables and a column of each.
  CheckBeforeAdding: function () {
    var pc = this.el(this.ddlPrimaryColumn_Id), sc = this.el(this.ddlSecondaryColumn_Id);
    if (!this.el(this.ddlPrimaryTable_Id).value || !this.el(this.ddlSecondaryTable_Id).value || !pc.value || !sc.value) {
      alert('Choose both tables and a column of each.'); return false;
    }
    return true;
  },
  OnEdit: function () {
    var sv = this.startValues || {};
    this.ComboOnChange(this.el(this.ddlPrimaryTable_Id), sv.startPrimaryColumnDesc);
    this.ComboOnChange(this.el(this.ddlSecondaryTable_Id), sv.startSecondaryColumnDesc);
  }
};
