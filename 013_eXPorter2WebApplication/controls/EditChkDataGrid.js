// Table/column selection grid (EditChkDataGrid): the order of the selected list goes back to the
// server in HiddenFieldSequence, one value a line. The IDs are set by the control's OnPreRender.
var exp_editChkDataGrid = {
  ListBoxSelTables_Id: null, HiddenFieldSequence_Id: null,
  controlsToDisableExceptions: [], additionalControlsToDisable: [],
  // Keeps the hidden field in step with the list box.
  SaveSequence: function () {
    var l = document.getElementById(exp_editChkDataGrid.ListBoxSelTables_Id);
    var h = document.getElementById(exp_editChkDataGrid.HiddenFieldSequence_Id);
    if (!l || !h) return;
    var v = [];
    for (var i = 0; i < l.options.length; i++) v.push(l.options[i].value);
    h.value = v.join('\n');
  },
  // Moves the selected item of the list up (-1) or down (1).
  Move: function (d) {
    var l = document.getElementById(exp_editChkDataGrid.ListBoxSelTables_Id);
    if (!l) return;
    var i = l.selectedIndex, j = i + d;
    if (i < 0 || j < 0 || j >= l.options.length) return;
    var o = l.options[i];
    l.removeChild(o);
    l.insertBefore(o, j < l.options.length ? l.options[j] : null);
    l.selectedIndex = j;
    exp_editChkDataGrid.SaveSequence();
  }
};
if (window.Sys && Sys.Application) Sys.Application.add_load(exp_editChkDataGrid.SaveSequence);
