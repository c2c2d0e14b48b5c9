// Check-box grids over the application's Json* answers (jqGrid): the answer's rows are
// {index|id, cell:[state, ...]} where state is "1" (ticked), "0" (not ticked), "-1" (can't be
// ticked) or "-2" (ticked, can't be changed). The ticks the user changes go back to the server in
// two hidden fields: allSelected ("1"/"0" after "all"/"none", else empty) and rowSelectionInfo
// (lines "rowid" and "1"/"0"); the same two go with every grid request as allSelected and
// rowSelectionInfo, with Checked to show only ticked ("1") or unticked ("0") rows.
function expJqGridChk(o) {
  var $g = jQuery('#' + o.grid), hfAll = document.getElementById(o.hfAll), hfRows = document.getElementById(o.hfRows);
  var rows = {};
  var lines = (hfRows.value || '').split('\n');
  for (var i = 0; i + 1 < lines.length; i += 2) rows[lines[i]] = lines[i + 1];
  var save = function () {
    var v = [];
    for (var k in rows) v.push(k, rows[k]);
    hfRows.value = v.join('\n');
  };
  var ticked = function (id, state) {
    if (state == '-1') return false;
    if (state == '-2') return true;
    if (rows.hasOwnProperty(id)) return rows[id] == '1';
    if (hfAll.value) return hfAll.value == '1';
    return state == '1';
  };
  var box = function (cell, opts, row) {
    var id = opts.rowId, state = String(cell);
    return '<input type="checkbox" data-rowid="' + id + '"' + (ticked(id, state) ? ' checked="checked"' : '') +
      (state == '-1' || state == '-2' ? ' disabled="disabled"' : '') + ' />';
  };
  var model = [{ name: 'chk', index: 'chk', width: 30, sortable: false, search: false, formatter: box }].concat(o.colModel);
  $g.jqGrid({
    url: o.url, datatype: 'json', mtype: 'GET',
    colNames: [''].concat(o.colNames), colModel: model,
    jsonReader: { root: 'data', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: o.idField || 'index' },
    postData: jQuery.extend({
      allSelected: function () { return hfAll.value; },
      rowSelectionInfo: function () { return hfRows.value; }
    }, o.postData || {}),
    rowNum: o.rowNum || 20, pager: '#' + o.pager, viewrecords: true, height: 'auto',
    sortname: o.sortname || '', sortorder: 'asc'
  });
  // The search boxes send each column's text under the column's name, as the Json* pages read it.
  $g.jqGrid('filterToolbar', { searchOnEnter: true, stringResult: false });
  $g.on('change', 'input[data-rowid]', function () {
    rows[jQuery(this).attr('data-rowid')] = this.checked ? '1' : '0';
    save();
  });
  return {
    all: function (on) { hfAll.value = on ? '1' : '0'; rows = {}; save(); $g.trigger('reloadGrid'); }
  };
}
