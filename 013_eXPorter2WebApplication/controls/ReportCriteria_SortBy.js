// Sort-by tab of the criteria panel: the columns not sorted on the left, the sort columns on the right in their
// order, each ascending or descending. The server fills the lists (ClearColumns, AddColumnAvailable,
// AddColumnSelected, DisplayColumns) and reads the right list from HiddenFieldSequence: a column's display name,
// then 0 (ascending) or 1 (descending), one a line.
var EXP_ESortDir = { asc: 0, desc: 1 };
var exp_rcSortBy_ColumnManager = {
  ListBoxColumnsAvailable_Id: null, ListBoxColumnsSelected_Id: null, ddlSortDirection_Id: null, HiddenFieldSequence_Id: null,
  available: [], selected: [],
  el: function (id) { return document.getElementById(id); },
  ClearColumns: function () { this.available = []; this.selected = []; },
  AddColumnAvailable: function (name, type) { this.available.push({ name: name, type: type, dir: EXP_ESortDir.asc }); },
  AddColumnSelected: function (name, type, dir) { this.selected.push({ name: name, type: type, dir: dir }); },
  // The lists' client IDs come in a script registered after this call, so they are drawn once the scripts have run.
  DisplayColumns: function () { var me = this; setTimeout(function () { me.Draw(); }, 0); },
  Label: function (c) { return c.name + (c.dir == EXP_ESortDir.desc ? ' (descending)' : ' (ascending)'); },
  Draw: function (selIndex) {
    var a = this.el(this.ListBoxColumnsAvailable_Id), s = this.el(this.ListBoxColumnsSelected_Id);
    if (!a || !s) return;
    a.options.length = 0; s.options.length = 0;
    for (var i = 0; i < this.available.length; i++) a.options[i] = new Option(this.available[i].name, this.available[i].name);
    for (i = 0; i < this.selected.length; i++) s.options[i] = new Option(this.Label(this.selected[i]), this.selected[i].name);
    if (selIndex != null && selIndex >= 0 && selIndex < s.options.length) s.selectedIndex = selIndex;
    this.Save();
    this.ShowDirection();
  },
  Save: function () {
    var h = this.el(this.HiddenFieldSequence_Id), v = [];
    if (!h) return;
    for (var i = 0; i < this.selected.length; i++) v.push(this.selected[i].name, this.selected[i].dir == EXP_ESortDir.desc ? '1' : '0');
    h.value = v.join('\n');
  },
  Add: function () {
    var a = this.el(this.ListBoxColumnsAvailable_Id), i = a ? a.selectedIndex : -1;
    if (i < 0) return;
    var c = this.available.splice(i, 1)[0];
    c.dir = parseInt(this.el(this.ddlSortDirection_Id).value, 10) == EXP_ESortDir.desc ? EXP_ESortDir.desc : EXP_ESortDir.asc;
    this.selected.push(c);
    this.Draw(this.selected.length - 1);
  },
  Remove: function () {
    var s = this.el(this.ListBoxColumnsSelected_Id), i = s ? s.selectedIndex : -1;
    if (i < 0) return;
    this.available.push(this.selected.splice(i, 1)[0]);
    this.Draw();
  },
  Move: function (d) {
    var s = this.el(this.ListBoxColumnsSelected_Id), i = s ? s.selectedIndex : -1, j = i + d;
    if (i < 0 || j < 0 || j >= this.selected.length) return;
    var c = this.selected[i]; this.selected[i] = this.selected[j]; this.selected[j] = c;
    this.Draw(j);
  },
  ShowDirection: function () {
    var s = this.el(this.ListBoxColumnsSelected_Id), d = this.el(this.ddlSortDirection_Id);
    if (s && d && s.selectedIndex >= 0) d.value = String(this.selected[s.selectedIndex].dir);
  },
  SetDirection: function () {
    var s = this.el(this.ListBoxColumnsSelected_Id), d = this.el(this.ddlSortDirection_Id);
    if (!s || !d || s.selectedIndex < 0) return;
    this.selected[s.selectedIndex].dir = parseInt(d.value, 10);
    this.Draw(s.selectedIndex);
  }
};
