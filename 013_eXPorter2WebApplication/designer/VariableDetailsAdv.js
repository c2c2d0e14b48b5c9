// Values of a runtime variable: either a column of a dictionary table (exp_dbManager, which cascades
// dictionary > schema > table from the lists the page sends and asks AjaxVariableDB.aspx for the
// table's columns) or a list typed by hand (exp_listManager, kept one value a line in a hidden field).
function EXP_Dictionary(name, schemas) { this.name = name; this.schemas = schemas; }
function EXP_Schema(name, tables) { this.name = name; this.tables = tables; }
function EXP_Table(name, columns) { this.name = name; this.columns = columns; }
var schemas, tables;

function exp_el(id) { return id ? document.getElementById(id) : null; }
function exp_fill(ddl, items, selected) {
  if (!ddl) return;
  ddl.options.length = 0;
  for (var i = 0; i < items.length; i++) {
    var o = new Option(items[i][1], items[i][0]);
    if (items[i][0] == selected) o.selected = true;
    ddl.options[ddl.options.length] = o;
  }
}
function exp_trim(s) { return (s || '').replace(/^\s+|\s+$/g, ''); }
// Column type numbers as the server sends them: 0 number, 1 date, 2 text, 3 long text, 4 other.
var exp_typeNames = ['number', 'date', 'text', 'long text', 'other'];
function exp_valueMatchesType(v, type) {
  v = exp_trim(v);
  if (v == '') return false;
  if (type == 0) return !isNaN(Number(v.replace(',', '.')));
  if (type == 1) return EXP_IsDate(v);
  return true;
}

var exp_variableAdvManager = {
  rbValueFromDatabase_Id: null,
  FromDatabase: function () { var r = exp_el(this.rbValueFromDatabase_Id); return r ? r.checked : false; },
  ShowDatabasePanel: function () { exp_dbManager.Enable(true); exp_listManager.Enable(false); },
  ShowValuesPanel: function () { exp_dbManager.Enable(false); exp_listManager.Enable(true); },
  // OK checks only the chosen source: the database choice or the typed list.
  Validate: function () {
    if (typeof Page_ClientValidate != 'function') return true;
    return this.FromDatabase() ? Page_ClientValidate(exp_dbManager.validationGroup) : Page_ClientValidate(exp_listManager.validationGroup_List);
  }
};

var exp_dbManager = {
  ajaxUrl: null, dicts: [], varColumnType: -1, validationGroup: null,
  ddlDictionary_Id: null, ddlSchema_Id: null, ddlTable_Id: null, ddlColumnForValue_Id: null, ddlColumnForDesc_Id: null,
  SpanColumnTypeForValue_Id: null, SpanColumnTypeForDesc_Id: null,
  HiddenFieldDict_Id: null, HiddenFieldSchema_Id: null, HiddenFieldTable_Id: null, HiddenFieldColumnForValue_Id: null, HiddenFieldColumnForDesc_Id: null,
  startDict: null, startSchema: null, startTableDisplayName: null, startColumnDisplayNameForValue: null, startColumnDisplayNameForDesc: null,
  columnTypes: {},
  Enable: function (on) {
    var ids = [this.ddlDictionary_Id, this.ddlSchema_Id, this.ddlTable_Id, this.ddlColumnForValue_Id, this.ddlColumnForDesc_Id];
    for (var i = 0; i < ids.length; i++) { var d = exp_el(ids[i]); if (d) d.disabled = !on; }
  },
  Dict: function () {
    var name = exp_el(this.ddlDictionary_Id) ? exp_el(this.ddlDictionary_Id).value : null;
    for (var i = 0; i < this.dicts.length; i++) if (this.dicts[i].name == name) return this.dicts[i];
    return null;
  },
  Schema: function () {
    var d = this.Dict(), name = exp_el(this.ddlSchema_Id) ? exp_el(this.ddlSchema_Id).value : null;
    if (d) for (var i = 0; i < d.schemas.length; i++) if (d.schemas[i].name == name) return d.schemas[i];
    return null;
  },
  SelectStartDict: function () {
    var d = exp_el(this.ddlDictionary_Id);
    if (d) d.value = this.startDict;
    this.OnDictChange(this.startSchema);
  },
  OnDictChange: function (schema) {
    var d = this.Dict(), items = [];
    if (d) for (var i = 0; i < d.schemas.length; i++) items.push([d.schemas[i].name, d.schemas[i].name == '' ? '(none)' : d.schemas[i].name]);
    exp_fill(exp_el(this.ddlSchema_Id), items, schema);
    this.OnSchemaChange(this.startTableDisplayName);
  },
  OnSchemaChange: function (table) {
    var s = this.Schema(), items = [];
    if (s) for (var i = 0; i < s.tables.length; i++) items.push([s.tables[i].name, s.tables[i].name]);
    exp_fill(exp_el(this.ddlTable_Id), items, table);
    this.OnTableChange();
  },
  // Asks the server for the columns of the chosen table and fills both column lists.
  OnTableChange: function () {
    var me = this, t = exp_el(this.ddlTable_Id), d = exp_el(this.ddlDictionary_Id), s = exp_el(this.ddlSchema_Id);
    exp_fill(exp_el(this.ddlColumnForValue_Id), [], null);
    exp_fill(exp_el(this.ddlColumnForDesc_Id), [], null);
    if (!t || !t.value || !d || !d.value) { this.Save(); return; }
    var url = this.ajaxUrl + '?dict=' + encodeURIComponent(d.value) + '&schema=' + encodeURIComponent(s ? s.value : '') +
      '&tableDisplayName=' + encodeURIComponent(t.value);
    var x = new XMLHttpRequest();
    x.open('GET', url, true);
    x.onreadystatechange = function () {
      if (x.readyState != 4) return;
      var values = [], descs = [['-1', '(none)']], cols = x.responseXML ? x.responseXML.getElementsByTagName('column') : [];
      me.columnTypes = {};
      for (var i = 0; i < cols.length; i++) {
        var n = cols[i].getAttribute('columnDisplayName');
        me.columnTypes[n] = cols[i].getAttribute('columnType');
        values.push([n, n]); descs.push([n, n]);
      }
      exp_fill(exp_el(me.ddlColumnForValue_Id), values, me.startColumnDisplayNameForValue);
      exp_fill(exp_el(me.ddlColumnForDesc_Id), descs, me.startColumnDisplayNameForDesc);
      me.startColumnDisplayNameForValue = me.startColumnDisplayNameForDesc = me.startTableDisplayName = null;
      me.OnColumnChange();
    };
    x.send(null);
  },
  OnColumnChange: function () {
    var v = exp_el(this.ddlColumnForValue_Id), ds = exp_el(this.ddlColumnForDesc_Id);
    var sv = exp_el(this.SpanColumnTypeForValue_Id), sd = exp_el(this.SpanColumnTypeForDesc_Id);
    if (sv) sv.innerHTML = v && v.value ? (this.columnTypes[v.value] || '') : '';
    if (sd) sd.innerHTML = ds && ds.value && ds.value != '-1' ? (this.columnTypes[ds.value] || '') : '';
    this.Save();
  },
  // The server reads the choice from the hidden fields.
  Save: function () {
    var pairs = [[this.ddlDictionary_Id, this.HiddenFieldDict_Id], [this.ddlSchema_Id, this.HiddenFieldSchema_Id],
      [this.ddlTable_Id, this.HiddenFieldTable_Id], [this.ddlColumnForValue_Id, this.HiddenFieldColumnForValue_Id],
      [this.ddlColumnForDesc_Id, this.HiddenFieldColumnForDesc_Id]];
    for (var i = 0; i < pairs.length; i++) {
      var d = exp_el(pairs[i][0]), h = exp_el(pairs[i][1]);
      if (h) h.value = d && d.value ? d.value : '';
    }
  },
  ValidateDict: function (src, args) { args.IsValid = !!(exp_el(exp_dbManager.ddlDictionary_Id) || {}).value; },
  ValidateSchema: function (src, args) { var s = exp_el(exp_dbManager.ddlSchema_Id); args.IsValid = !!s && s.selectedIndex >= 0; },
  ValidateTable: function (src, args) { args.IsValid = !!(exp_el(exp_dbManager.ddlTable_Id) || {}).value; },
  ValidateColumn: function (src, args) { args.IsValid = !!(exp_el(exp_dbManager.ddlColumnForValue_Id) || {}).value; }
};

var exp_listManager = {
  ButtonJSAdd_Id: null, ButtonJSDel_Id: null, TextBoxValue_Id: null, ListBoxValues_Id: null, HiddenFieldValues_Id: null,
  ddlDataType_Id: null, validationGroup: null, validationGroup_List: null, ImagePickDateForValue_Id: null,
  Enable: function (on) {
    var ids = [this.ButtonJSAdd_Id, this.ButtonJSDel_Id, this.TextBoxValue_Id, this.ListBoxValues_Id];
    for (var i = 0; i < ids.length; i++) { var c = exp_el(ids[i]); if (c) c.disabled = !on; }
  },
  Type: function () { var d = exp_el(this.ddlDataType_Id); return d ? parseInt(d.value, 10) : 2; },
  AddValue: function () {
    if (typeof Page_ClientValidate == 'function' && !Page_ClientValidate(this.validationGroup)) return false;
    var t = exp_el(this.TextBoxValue_Id), l = exp_el(this.ListBoxValues_Id), v = exp_trim(t.value);
    for (var i = 0; i < l.options.length; i++) if (l.options[i].value == v) return false;
    l.options[l.options.length] = new Option(v, v);
    t.value = '';
    this.Save();
    return false;
  },
  DelValue: function () {
    var l = exp_el(this.ListBoxValues_Id);
    for (var i = l.options.length - 1; i >= 0; i--) if (l.options[i].selected) l.remove(i);
    this.Save();
    return false;
  },
  Save: function () {
    var l = exp_el(this.ListBoxValues_Id), h = exp_el(this.HiddenFieldValues_Id), v = [];
    for (var i = 0; i < l.options.length; i++) v.push(l.options[i].value);
    h.value = v.join('\r\n');
  },
  ValidateAdd: function (src, args) { args.IsValid = exp_valueMatchesType(exp_el(exp_listManager.TextBoxValue_Id).value, exp_listManager.Type()); },
  ValidateList: function (src, args) { args.IsValid = exp_el(exp_listManager.ListBoxValues_Id).options.length > 0; }
};
