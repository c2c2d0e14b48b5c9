// Grids of the suggest-tables and suggest-relations pages (jqGrid over the Json* answers): rows are {id or i,
// cell:[...]}; with chk the first cell is the row's tick: "1" ticked, "0" not ticked, "-1" can't be ticked,
// "-2" ticked and can't be changed. Ticks go back to the server in two hidden fields: allSelected ("1"/"0" after
// "all"/"none", else empty) and rowSelectionInfo (lines "rowid" and "1"/"0"); the same two go with every grid
// request, with Checked to show only ticked ("1") or unticked ("0") rows. The column search boxes send each
// column's text under the column's name.
function exp_proposeGrid(o) {
  var el = function (id) { return id ? document.getElementById(id) : null; };
  var $g = jQuery('#' + o.grid), hfAll = el(o.hfAll), hfRows = el(o.hfRows), rows = {};
  if (hfRows) {
    var lines = (hfRows.value || '').split('\n');
    for (var i = 0; i + 1 < lines.length; i += 2) rows[lines[i]] = lines[i + 1];
  }
  var save = function () { var v = []; for (var k in rows) v.push(k, rows[k]); if (hfRows) hfRows.value = v.join('\n'); };
  var ticked = function (id, state) {
    if (state == '-1') return false;
    if (state == '-2') return true;
    if (rows.hasOwnProperty(id)) return rows[id] == '1';
    if (hfAll && hfAll.value) return hfAll.value == '1';
    return state == '1';
  };
  var box = function (cell, opts) {
    var id = opts.rowId, state = String(cell);
    return '<input type="checkbox" data-rowid="' + id + '"' + (ticked(id, state) ? ' checked="checked"' : '') +
      (state == '-1' || state == '-2' ? ' disabled="disabled"' : '') + ' />';
  };
  var names = (o.chk ? [''] : []).concat(o.colNames), model = (o.chk ? [{ name: 'chk', index: 'chk', width: 30, sortable: false, search: false, formatter: box }] : []).concat(o.colModel);
  $g.jqGrid({
    url: o.url, datatype: 'json', mtype: 'GET', colNames: names, colModel: model,
    jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: o.id || 'id' },
    postData: {
      allSelected: function () { return hfAll ? hfAll.value : ''; },
      rowSelectionInfo: function () { return hfRows ? hfRows.value : ''; }
    },
    rowNum: o.rowNum || 20, pager: '#' + o.pager, viewrecords: true, height: 'auto', sortname: o.sortname, sortorder: 'asc'
  });
  if (o.search !== false) $g.jqGrid('filterToolbar', { searchOnEnter: true, stringResult: false });
  $g.on('change', 'input[data-rowid]', function () { rows[jQuery(this).attr('data-rowid')] = this.checked ? '1' : '0'; save(); });
  return {
    all: function (on) { if (hfAll) hfAll.value = on ? '1' : '0'; rows = {}; save(); $g.trigger('reloadGrid'); },
    only: function (checked) { $g.jqGrid('setGridParam', { postData: { Checked: checked } }).trigger('reloadGrid'); },
    reload: function () { $g.trigger('reloadGrid'); }
  };
}
// A link that opens a page whose address ends with "…Idx=", the row's id appended.
function exp_proposeLink(text, baseUrl) {
  return function (cell, opts) { return '<a href="' + baseUrl + encodeURIComponent(opts.rowId) + '">' + text + '</a>'; };
}
