// Schedules listing (controls/SchedulesListingCtrl.ascx): the jqGrid of scheduled runs (instances), one page at a time
// from lpDesigner/JsonSchedules.aspx with the search of the page (LP name, from and to dates); the selected run's id
// goes into the hidden field that the Enable, Disable, Edit and Show results buttons read. The status column shows
// the legend's text of the run's EScheduleInstStatus (0 disabled, 1 to be run, 2 not executed, 3 success, 4 error).
function EXP_SchedulesListingStatusText(status) {
  var label = document.querySelector('.expStatus' + status);
  return label ? label.textContent : String(status);
}

function EXP_InitSchedulesListingGrid() {
  var text = function (cls) { var e = document.querySelector('.' + cls); return e ? e.textContent : ''; };
  var hidden = document.querySelector('.expIDScheduleInst');
  jQuery('.expSchedulesGrid').jqGrid({
    url: EXP_SchedulesJsonUrl,
    datatype: 'json',
    mtype: 'GET',
    postData: { searchLPName: text('expSearchLPName'), searchMinDate: text('expSearchMinDate'), searchMaxDate: text('expSearchMaxDate') },
    jsonReader: { root: 'rows', page: 'page', total: 'total', records: 'records', repeatitems: true, cell: 'cell', id: 'id' },
    colNames: ['ID', 'LP', 'Run at', 'User', 'Status'],
    colModel: [
      { name: 'idScheduleInst', hidden: true, sortable: false },
      { name: 'lpName', width: 200 },
      { name: 'dateTime', width: 140 },
      { name: 'username', width: 120 },
      { name: 'status', width: 150, sortable: false, formatter: function (v) { return EXP_SchedulesListingStatusText(v); } }
    ],
    rowNum: 20,
    rowList: [10, 20, 50, 100],
    pager: '.expSchedulesPager',
    sortname: 'dateTime',
    sortorder: 'asc',
    viewrecords: true,
    height: 'auto',
    onSelectRow: function (id) { hidden.value = id; }
  });
}

function EXP_ReloadSchedulesListingGrid() {
  jQuery('.expSchedulesGrid').trigger('reloadGrid');
}

document.addEventListener('DOMContentLoaded', EXP_InitSchedulesListingGrid);
