// Dictionary steps of the imports (ImportDictStep2..5). Step 2's server code pushes, row by row, the ids
// of each row's controls (DSN list, create/replace choices, name box, dictionary list, hidden field and
// callouts) and the DSNs with their dictionaries, the dictionaries of the repository and the reserved
// words; the replaced dictionary's name goes back in the row's hidden field, as the server reads it.
function EXP_DSN(name) {
  this.name = name;
  this.dicts = [];
}
var exp_dictImportManager = {
  DSNs: [], allDicts: [], keywords: [], forEPImport: false,
  Reset: function () {
    var m = exp_dictImportManager;
    m.ddlDSN_IdArray = []; m.rbCreate_IdArray = []; m.textBoxCreate_IdArray = []; m.rbUpdate_IdArray = [];
    m.ddlUpdate_IdArray = []; m.hiddenField_IdArray = []; m.vceDSN_IdArray = []; m.vceCreate_IdArray = [];
    m.vceCreate2_IdArray = []; m.vceUpdate_IdArray = [];
  },
  el: function (arr, i) { return document.getElementById(arr[i]); },
  // The row of a validator's control, by the control's id.
  RowOf: function (id) {
    var m = exp_dictImportManager, arrays = [m.ddlDSN_IdArray, m.textBoxCreate_IdArray, m.ddlUpdate_IdArray];
    for (var a = 0; a < arrays.length; a++) for (var i = 0; i < arrays[a].length; i++) if (arrays[a][i] == id) return i;
    return -1;
  },
  // A row counts when it is ticked (the plain dictionary import) or always (for EPs, LPs, dashboards).
  Counts: function (i) {
    if (exp_dictImportManager.forEPImport) return true;
    var tr = exp_dictImportManager.el(exp_dictImportManager.ddlDSN_IdArray, i);
    while (tr && tr.tagName != 'TR') tr = tr.parentNode;
    var box = tr ? tr.getElementsByTagName('input')[0] : null;
    return box && box.type == 'checkbox' && box.checked;
  },
  Creates: function (i) { return exp_dictImportManager.el(exp_dictImportManager.rbCreate_IdArray, i).checked; },
  SetState: function (i) {
    var m = exp_dictImportManager, create = m.Creates(i);
    m.el(m.textBoxCreate_IdArray, i).disabled = !create;
    m.el(m.ddlUpdate_IdArray, i).disabled = create;
  },
  OnRBCreateClick: function (i) { exp_dictImportManager.SetState(i); },
  OnRBUpdateClick: function (i) { exp_dictImportManager.SetState(i); },
  OnDDLUpdateChange: function (i) {
    var m = exp_dictImportManager;
    m.el(m.hiddenField_IdArray, i).value = m.el(m.ddlUpdate_IdArray, i).value;
  },
  // Another DSN: the dictionaries that can be replaced are that DSN's.
  OnDSNChange: function (i) {
    var m = exp_dictImportManager, dsn = m.el(m.ddlDSN_IdArray, i).value, ddl = m.el(m.ddlUpdate_IdArray, i);
    while (ddl.options.length > 1) ddl.remove(1);
    for (var d = 0; d < m.DSNs.length; d++) {
      if (m.DSNs[d].name != dsn) continue;
      for (var k = 0; k < m.DSNs[d].dicts.length; k++) ddl.options.add(new Option(m.DSNs[d].dicts[k], m.DSNs[d].dicts[k]));
    }
    ddl.selectedIndex = 0;
    m.OnDDLUpdateChange(i);
  },
  OnLoadForEPImport: function () {
    var m = exp_dictImportManager;
    m.forEPImport = true;
    for (var i = 0; i < m.rbCreate_IdArray.length; i++) m.SetState(i);
  },
  // Step 3: a password only goes with a user name.
  OnUsernameChange: function (userId, passwordId) {
    var user = document.getElementById(userId), pw = document.getElementById(passwordId);
    if (user && pw) pw.disabled = user.value.replace(/^\s+|\s+$/g, '') == '';
  },
  In: function (list, name) {
    name = name.toLowerCase();
    for (var i = 0; i < list.length; i++) if (list[i].toLowerCase() == name) return true;
    return false;
  },
  ValidateDSN: function (val, args) {
    var i = exp_dictImportManager.RowOf(val.controltovalidate);
    args.IsValid = i < 0 || !exp_dictImportManager.Counts(i) || args.Value != '';
  },
  ValidateCreateRequired: function (val, args) {
    var m = exp_dictImportManager, i = m.RowOf(val.controltovalidate);
    args.IsValid = i < 0 || !m.Counts(i) || !m.Creates(i) || args.Value.replace(/^\s+|\s+$/g, '') != '';
  },
  ValidateCreateName: function (val, args) {
    var m = exp_dictImportManager, i = m.RowOf(val.controltovalidate), name = args.Value.replace(/^\s+|\s+$/g, '');
    args.IsValid = i < 0 || !m.Counts(i) || !m.Creates(i) || !(m.In(m.allDicts, name) || m.In(m.keywords, name));
  },
  ValidateUpdate: function (val, args) {
    var m = exp_dictImportManager, i = m.RowOf(val.controltovalidate);
    args.IsValid = i < 0 || !m.Counts(i) || m.Creates(i) || m.el(m.hiddenField_IdArray, i).value != '';
  }
};
exp_dictImportManager.Reset();
if (window.Sys && Sys.Application) Sys.Application.add_load(function () {
  for (var i = 0; i < exp_dictImportManager.rbCreate_IdArray.length; i++)
    if (exp_dictImportManager.el(exp_dictImportManager.rbCreate_IdArray, i)) exp_dictImportManager.SetState(i);
});

// Steps 4 and 5: the schemas (tables) of the file's dictionaries and what each stands for here, a jqGrid
// over JsonImportDictStep4/5.aspx; a double-clicked row is edited in place and saved with edit=1.
var exp_mappingGrid = null;
function EXP_ImportDictMappingGrid(gridId, pagerId, url, sortname, colNames, colModel) {
  var $g = jQuery('#' + gridId);
  var keys = { index: jQuery('.exp_importIndex').text(), importType: jQuery('.exp_importType').text(), forRunVarsDict: jQuery('.exp_forRunVarsDict').text() };
  $g.jqGrid({
    url: url, datatype: 'json', mtype: 'GET', postData: keys, colNames: colNames, colModel: colModel,
    jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'id' },
    rowNum: 20, pager: '#' + pagerId, viewrecords: true, height: 'auto', sortname: sortname, sortorder: 'asc',
    editurl: url, ajaxRowOptions: { dataType: 'text' },
    ondblClickRow: function (id) {
      var row = $g.jqGrid('getRowData', id);
      $g.jqGrid('editRow', id, {
        keys: true,
        extraparam: jQuery.extend({ edit: 1, dictName: row.dictName, tableSchemaOrg: row.tableSchemaOrg, tableNameOrg: row.tableNameOrg || '' }, keys),
        aftersavefunc: function () { $g.trigger('reloadGrid'); }
      });
    }
  });
  $g.jqGrid('filterToolbar', { searchOnEnter: false, stringResult: false });
  exp_mappingGrid = $g;
}
function EXPReloadGridSchemas() { if (exp_mappingGrid) exp_mappingGrid.trigger('reloadGrid'); }
function EXPReloadGridTables() { if (exp_mappingGrid) exp_mappingGrid.trigger('reloadGrid'); }
