// Tick-box grids of the export pages (ExportDict, ExportEP, ExportLP, ExportDash): a jqGrid over the
// page's Json* answer ({total, page, records, rows: [{cell: [ticked "1"/"0", key, ...]}]}), a row known
// by its key (cell 1: the dictionary, LP or dashboard name, the EP's id). The ticks changed go back in
// the grid's two hidden fields as JqGridHelper.JqGrid_Chk_Parse reads them: allSelected ("1"/"0" after
// "all"/"none", else empty) and rowSelectionInfo (lines: key, "1"/"0"); both go with each grid request
// as well, with Checked ("1"/"0") when the tick column is searched.
function EXP_ExportGrid(o) {
  var $g = jQuery('#' + o.grid), hfAll = document.getElementById(o.hfAll), hfRows = document.getElementById(o.hfRows);
  var rows = {}, lines = (hfRows.value || '').split('\n');
  for (var i = 0; i + 1 < lines.length; i += 2) rows[lines[i]] = lines[i + 1];
  var save = function () {
    var v = [];
    for (var k in rows) v.push(k, rows[k]);
    hfRows.value = v.join('\n');
  };
  var ticked = function (key, state) {
    if (rows.hasOwnProperty(key)) return rows[key] == '1';
    if (hfAll.value) return hfAll.value == '1';
    return state == '1';
  };
  var box = function (cell, opts, row) {
    var key = String(row[1]);
    return '<input type="checkbox" data-key="' + jQuery('<div/>').text(key).html().replace(/"/g, '&quot;') + '"' +
      (ticked(key, String(cell)) ? ' checked="checked"' : '') + ' />';
  };
  $g.jqGrid({
    url: o.url, datatype: 'json', mtype: 'GET',
    colNames: [''].concat(o.colNames),
    colModel: [{ name: 'Checked', index: 'Checked', width: 40, sortable: false, formatter: box,
      stype: 'select', searchoptions: { value: ':All;1:Ticked;0:Not ticked' } }].concat(o.colModel),
    jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell' },
    postData: { allSelected: function () { return hfAll.value; }, rowSelectionInfo: function () { return hfRows.value; } },
    rowNum: 20, pager: '#' + o.pager, viewrecords: true, height: 'auto', sortname: o.sortname, sortorder: 'asc'
  });
  $g.jqGrid('filterToolbar', { searchOnEnter: false, stringResult: false });
  $g.on('change', 'input[data-key]', function () {
    rows[jQuery(this).attr('data-key')] = this.checked ? '1' : '0';
    save();
  });
  return { all: function (on) { hfAll.value = on ? '1' : '0'; rows = {}; save(); $g.trigger('reloadGrid'); } };
}
// A column searched by a choice of values: the options of a drop-down the page filled (DSNs, EP types, LP types).
function EXP_ExportGridChoices(ddlClass) {
  var v = [':All'];
  jQuery('select.' + ddlClass + ' option').each(function () { v.push(this.value + ':' + jQuery(this).text()); });
  return { stype: 'select', searchoptions: { value: v.join(';') } };
}
