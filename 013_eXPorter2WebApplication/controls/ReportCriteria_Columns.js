// Columns tab of the criteria panel: the report's columns in order, each excluded (fetched, not shown) or not.
// The server fills the list (ClearColumns, AddColumn, DisplayColumns) and reads it back from HiddenFieldSequence:
// a column's display name, then 1 (excluded) or 0, one a line. A column a criterion uses can't be deleted.
var exp_rcColumns_ColumnManager = {
  ListBoxColumns_Id: null, HiddenFieldSequence_Id: null,
  columns: [], isGroupingUsed: false,
  el: function (id) { return document.getElementById(id); },
  ClearColumns: function () { this.columns = []; this.isGroupingUsed = false; },
  AddColumn: function (name, type, exclude, canBeDeleted) {
    this.columns.push({ name: name, type: type, exclude: exclude == 1, canBeDeleted: canBeDeleted });
  },
  // The list box's client ID comes in a script registered after this call, so it draws once the scripts have run.
  DisplayColumns: function () {
    var me = this;
    setTimeout(function () { me.Draw(); }, 0);
  },
  Draw: function (selected) {
    var l = this.el(this.ListBoxColumns_Id);
    if (!l) return;
    l.options.length = 0;
    for (var i = 0; i < this.columns.length; i++) {
      var c = this.columns[i];
      l.options[l.options.length] = new Option(c.exclude ? c.name + ' (excluded)' : c.name, c.name);
    }
    if (selected != null && selected >= 0 && selected < l.options.length) l.selectedIndex = selected;
    this.Save();
    this.ToggleButtons();
  },
  Save: function () {
    var h = this.el(this.HiddenFieldSequence_Id), v = [];
    if (!h) return;
    for (var i = 0; i < this.columns.length; i++) v.push(this.columns[i].name, this.columns[i].exclude ? '1' : '0');
    h.value = v.join('\n');
  },
  Selected: function () { var l = this.el(this.ListBoxColumns_Id); return l ? l.selectedIndex : -1; },
  Move: function (d) {
    var i = this.Selected(), j = i + d;
    if (i < 0 || j < 0 || j >= this.columns.length) return;
    var c = this.columns[i]; this.columns[i] = this.columns[j]; this.columns[j] = c;
    this.Draw(j);
  },
  ExcludeInclude: function () {
    var i = this.Selected();
    if (i < 0) return;
    this.columns[i].exclude = !this.columns[i].exclude;
    this.Draw(i);
  },
  Delete: function () {
    var i = this.Selected();
    if (i < 0 || !this.columns[i].canBeDeleted) return;
    this.columns.splice(i, 1);
    this.Draw(Math.min(i, this.columns.length - 1));
  },
  // Delete stays off for a column that a criterion uses.
  ToggleButtons: function () {
    var i = this.Selected(), l = this.el(this.ListBoxColumns_Id);
    if (!l) return;
    var del = document.getElementById(l.id.replace(/ListBoxColumns$/, 'coltabbtnDelete'));
    if (del) del.disabled = i < 0 || !this.columns[i].canBeDeleted;
  }
};
