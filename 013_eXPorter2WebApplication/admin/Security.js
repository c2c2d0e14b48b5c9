// Grids of the security and ownership pages (free-jqgrid over the pages' Json* answers).
// The answers name their parts in two ways ({total, records} or {totalPages, totalRecords}; a row's
// key as id, Key or i; its cells as cell or Value): EXP_SecReader reads either.
// EXP_SecObjGrid lists the objects of a kind; its last column leads to the object's next step.
// EXP_SecChkGrid lists users or groups with a tick box each: the ticks the user changes are kept in
// the grid's two hidden fields, which the page reads on Save (JqGridHelper.JqGrid_Chk_Parse): the
// header box's state ("1"/"0", empty when not used) and the rows ticked or cleared since, as
// "id\n1\nid\n0"; both go with every grid request, with Checked ("1"/"0") to show ticked or
// unticked rows only.
function EXP_SecPrepare(data) {
  if (data.total === undefined) data.total = data.totalPages;
  if (data.records === undefined) data.records = data.totalRecords;
  var rows = data.rows || [];
  for (var i = 0; i < rows.length; i++) {
    var r = rows[i];
    if (r.id === undefined) r.id = (r.Key !== undefined) ? r.Key : r.i;
    if (r.cell === undefined) r.cell = r.Value;
  }
}
var EXP_SecReader = { root: "rows", page: "page", total: "total", records: "records", repeatitems: true, cell: "cell", id: "id" };

function EXP_SecObjGrid(gridId, pagerId, url, colNames, colModel, sortName, linkText, linkUrl, extraPost) {
  var $grid = $("#" + gridId);
  $grid.jqGrid({
    url: url, datatype: "json", mtype: "GET", postData: extraPost || {},
    jsonReader: EXP_SecReader, beforeProcessing: EXP_SecPrepare,
    colNames: colNames.concat([""]),
    colModel: colModel.concat([{
      name: "next", sortable: false, search: false, width: 80,
      formatter: function (v) { return "<a href='" + linkUrl + encodeURIComponent(v) + "'>" + linkText + "</a>"; }
    }]),
    rowNum: 20, pager: "#" + pagerId, sortname: sortName, sortorder: "asc", viewrecords: true, height: "auto"
  });
  $grid.jqGrid("filterToolbar", { searchOnEnter: false });
}

function EXP_SecChkGrid(gridId, pagerId, hfAllId, hfRowsId, url, extraPost, colNames, colModel, sortName) {
  var $grid = $("#" + gridId), $all = $("#" + hfAllId), $rows = $("#" + hfRowsId), rows = {};
  var parts = $rows.val() ? $rows.val().split("\n") : [];
  for (var i = 0; i + 1 < parts.length; i += 2) rows[parts[i]] = parts[i + 1];
  function isChecked(id, cellValue) {
    if (rows.hasOwnProperty(id)) return rows[id] === "1";
    if ($all.val() !== "") return $all.val() === "1";
    return cellValue === "1";
  }
  function save() {
    var list = [];
    $.each(rows, function (id, v) { list.push(id, v); });
    $rows.val(list.join("\n"));
  }
  $grid.jqGrid({
    url: url, datatype: "json", mtype: "GET",
    postData: $.extend({
      allSelected: function () { return $all.val(); },
      rowSelectionInfo: function () { return $rows.val(); }
    }, extraPost || {}),
    jsonReader: EXP_SecReader, beforeProcessing: EXP_SecPrepare,
    colNames: ["<input type='checkbox' class='secAll'" + ($all.val() === "1" ? " checked" : "") + " />"].concat(colNames),
    colModel: [{
      name: "Checked", width: 40, sortable: false, stype: "select", searchoptions: { value: ":All;1:Ticked;0:Not ticked" },
      formatter: function (v, o) { return "<input type='checkbox' class='secRow'" + (isChecked(String(o.rowId), v) ? " checked" : "") + " />"; }
    }].concat(colModel),
    rowNum: 20, pager: "#" + pagerId, sortname: sortName, sortorder: "asc", viewrecords: true, height: "auto"
  });
  $grid.jqGrid("filterToolbar", { searchOnEnter: false });
  $grid.on("change", "input.secRow", function () {
    rows[$(this).closest("tr.jqgrow").attr("id")] = this.checked ? "1" : "0";
    save();
  });
  $("#gbox_" + gridId).on("change", "input.secAll", function () {
    $all.val(this.checked ? "1" : "0");
    rows = {};
    save();
    $grid.trigger("reloadGrid");
  });
}

function EXP_SecListGrid(gridId, pagerId, url, extraPost, colNames, colModel, sortName) {
  var $grid = $("#" + gridId);
  $grid.jqGrid({
    url: url, datatype: "json", mtype: "GET", postData: extraPost || {},
    jsonReader: EXP_SecReader, beforeProcessing: EXP_SecPrepare,
    colNames: colNames, colModel: colModel,
    rowNum: 20, pager: "#" + pagerId, sortname: sortName, sortorder: "asc", viewrecords: true, height: "auto"
  });
  $grid.jqGrid("filterToolbar", { searchOnEnter: false });
}

// Ownership grids (drilldowns, drilldown sets, KPIs, scorecards): each row's cells are the name, the
// owner, the users who may own it and the key; the new-owner column offers those users, and each
// change is kept in the hidden field hfData as "key\nuser" lines, which the page reads on Save
// (JqGridHelper.JqGrid_DDL_Parse).
function EXP_SecOwnerGrid(gridId, pagerId, hfDataId, url, objText, sortName) {
  var $grid = $("#" + gridId), $data = $("#" + hfDataId), chosen = {};
  var parts = $data.val() ? $data.val().split("\n") : [];
  for (var i = 0; i + 1 < parts.length; i += 2) chosen[parts[i]] = parts[i + 1];
  function save() {
    var list = [];
    $.each(chosen, function (id, v) { list.push(id, v); });
    $data.val(list.join("\n"));
  }
  $grid.jqGrid({
    url: url, datatype: "json", mtype: "GET",
    jsonReader: EXP_SecReader, beforeProcessing: EXP_SecPrepare,
    colNames: [objText, "Owner", "New owner"],
    colModel: [{ name: "Name", index: "Name" }, { name: "Owner", index: "Owner" }, {
      name: "NewOwner", sortable: false, search: false,
      formatter: function (v, o, row) {
        var owner = chosen.hasOwnProperty(o.rowId) ? chosen[o.rowId] : row[1], s = "<select class='secOwner'>";
        $.each(v || [], function (k, u) { s += "<option" + (u === owner ? " selected" : "") + ">" + $("<div/>").text(u).html() + "</option>"; });
        return s + "</select>";
      }
    }],
    rowNum: 20, pager: "#" + pagerId, sortname: sortName, sortorder: "asc", viewrecords: true, height: "auto"
  });
  $grid.jqGrid("filterToolbar", { searchOnEnter: false });
  $grid.on("change", "select.secOwner", function () {
    chosen[$(this).closest("tr.jqgrow").attr("id")] = $(this).val();
    save();
  });
}
