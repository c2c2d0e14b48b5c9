// Column search (jqGrid over JsonColumnSearch.aspx): the answer's rows are {id, cell:[state, id, description, name,
// schema, table, type, excluded, used]}; state 1 ticked, 0 not ticked, -1 can't be ticked. The ticks go back to the
// server in two hidden fields: allSelected ("1"/"0" after "all"/"none", else empty) and rowSelectionInfo (lines
// "rowid" and the row's place in the order of ticking, -1 for unticked); the same two go with every grid request,
// with Checked to show only ticked ("1") or unticked ("0") columns. A description is renamed through the edit
// address (id, columnReportDesc), which answers 400 and {message} when the name is refused.
function exp_columnSearch(o) {
  var el = function (id) { return document.getElementById(id); };
  var $g = jQuery('#' + o.grid), hfAll = el(o.hfAll), hfRows = el(o.hfRows);
  var dataUrl = jQuery('#' + o.dataUrl).text(), editUrl = jQuery('#' + o.editUrl).text();
  var rows = {}, next = 0;
  var lines = (hfRows.value || '').split('\n');
  for (var i = 0; i + 1 < lines.length; i += 2) { rows[lines[i]] = parseInt(lines[i + 1], 10); next = Math.max(next, rows[lines[i]] + 1); }
  var save = function () { var v = []; for (var k in rows) v.push(k, rows[k]); hfRows.value = v.join('\n'); };
  var ticked = function (id, state) {
    if (state == '-1') return false;
    if (rows.hasOwnProperty(id)) return rows[id] >= 0;
    if (hfAll.value) return hfAll.value == '1';
    return state == '1';
  };
  // A search list of the distinct values of one of the page's lists (":All;a:a;b:b").
  var options = function (id) {
    var s = el(id), seen = {}, v = [':All'];
    for (var i = 0; s && i < s.options.length; i++) {
      var t = s.options[i].value;
      if (!seen[t]) { seen[t] = 1; v.push(t.replace(/[:;]/g, ' ') + ':' + t.replace(/[:;]/g, ' ')); }
    }
    return v.join(';');
  };
  var box = function (cell, opts) {
    var id = opts.rowId, state = String(cell);
    return '<input type="checkbox" data-rowid="' + id + '"' + (ticked(id, state) ? ' checked="checked"' : '') +
      (state == '-1' ? ' disabled="disabled"' : '') + ' />';
  };
  var yes = function (cell) { return cell == '1' ? 'yes' : ''; };
  $g.jqGrid({
    url: dataUrl, datatype: 'json', mtype: 'GET',
    colNames: ['', 'Id', 'Description', 'Name', 'Schema', 'Table', 'Type', 'Excluded', 'Used'],
    colModel: [
      { name: 'chk', index: 'chk', width: 30, sortable: false, search: false, formatter: box },
      { name: 'id', index: 'id', width: 40, search: false, hidden: true },
      { name: 'columnReportDesc', index: 'columnReportDesc', editable: true },
      { name: 'columnReportName', index: 'columnReportName' },
      { name: 'tableSchema', index: 'tableSchema', stype: 'select', searchoptions: { value: options(o.schemas) } },
      { name: 'tableReportDesc', index: 'tableReportDesc', stype: 'select', searchoptions: { value: options(o.tables) } },
      { name: 'dataType', index: 'dataType', stype: 'select', searchoptions: { value: options(o.types) } },
      { name: 'isExcluded', index: 'isExcluded', sortable: false, search: false, formatter: yes, width: 60 },
      { name: 'deselectingHasConsequences', index: 'deselectingHasConsequences', sortable: false, search: false, formatter: yes, width: 60 }],
    jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'id' },
    postData: {
      allSelected: function () { return hfAll.value; },
      rowSelectionInfo: function () { return hfRows.value; }
    },
    rowNum: 20, pager: '#' + o.pager, viewrecords: true, height: 'auto', sortname: 'id', sortorder: 'asc',
    cellEdit: true, cellsubmit: 'remote', cellurl: editUrl,
    errorCell: function (xhr) {
      var m; try { m = JSON.parse(xhr.responseText).message; } catch (e) { m = xhr.responseText; }
      alert(m);
    }
  });
  $g.jqGrid('filterToolbar', { searchOnEnter: true, stringResult: false });
  $g.on('change', 'input[data-rowid]', function () {
    rows[jQuery(this).attr('data-rowid')] = this.checked ? next++ : -1;
    save();
  });
  return {
    all: function (on) { hfAll.value = on ? '1' : '0'; rows = {}; next = 0; save(); $g.trigger('reloadGrid'); },
    only: function (checked) { $g.jqGrid('setGridParam', { postData: { Checked: checked } }).trigger('reloadGrid'); }
  };
}
