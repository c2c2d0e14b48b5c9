// The grids of the Active Directory synchronization page (ADIntegrationSync.aspx): one jqGrid per list (users,
// groups), filled page by page from its Json page, with a tick box per row and one in the header for all rows.
// The ticks are kept in the grid's two hidden fields, which the page reads on Save (JqGridHelper.JqGrid_Chk_Parse):
// the header's state ("1"/"0", empty when not used) and the rows ticked or cleared since, as "id\n1\nid\n0".
function EXP_ADSyncGrid(gridId, pagerId, hfAllId, hfRowsId, url, colNames, colModel, sortName) {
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
    postData: {
      storeIdx: function () { return $(".adStoreIdx").text(); },
      allSelected: function () { return $all.val(); },
      rowSelectionInfo: function () { return $rows.val(); }
    },
    colNames: ["<input type='checkbox' class='adAll'" + ($all.val() === "1" ? " checked" : "") + " />"].concat(colNames),
    colModel: [{
      name: "Checked", width: 40, sortable: false, stype: "select", searchoptions: { value: ":All;1:Ticked;0:Not ticked" },
      formatter: function (v, o) { return "<input type='checkbox' class='adRow'" + (isChecked(String(o.rowId), v) ? " checked" : "") + " />"; }
    }].concat(colModel),
    rowNum: 20, pager: "#" + pagerId, sortname: sortName, sortorder: "asc", viewrecords: true, height: "auto"
  });
  $grid.jqGrid("filterToolbar", { searchOnEnter: false });
  $grid.on("change", "input.adRow", function () {
    rows[$(this).closest("tr.jqgrow").attr("id")] = this.checked ? "1" : "0";
    save();
  });
  $("#gbox_" + gridId).on("change", "input.adAll", function () {
    $all.val(this.checked ? "1" : "0");
    rows = {};
    save();
    $grid.trigger("reloadGrid");
  });
}
