// Columns tab of the criteria panel: the output columns in order, each included or excluded. The list is
// written to HiddenFieldSequence as "display name\n0 or 1 (excluded)" per column.
var exp_rcColumns_ColumnManager = {
    columns: [], isGroupingUsed: false, ListBoxColumns_Id: null, HiddenFieldSequence_Id: null,
    ClearColumns: function () { this.columns = []; },
    AddColumn: function (name, type, exclude, canBeDeleted) { this.columns.push({ name: name, type: type, exclude: exclude == 1, canBeDeleted: canBeDeleted }); },
    List: function () { return document.getElementById(this.ListBoxColumns_Id); },
    Selected: function () {
        var list = this.List(), sel = [];
        for (var i = 0; list && i < list.options.length; i++) if (list.options[i].selected) sel.push(i);
        return sel;
    },
    DisplayColumns: function (selected) {
        var list = this.List();
        if (!list) return;
        list.options.length = 0;
        for (var i = 0; i < this.columns.length; i++) {
            var c = this.columns[i];
            var o = new Option(c.name + (c.exclude ? ' (excluded)' : ''), c.name);
            o.selected = selected && selected.indexOf(i) >= 0;
            list.options[list.options.length] = o;
        }
        this.Save();
    },
    Save: function () {
        var lines = [];
        for (var i = 0; i < this.columns.length; i++) lines.push(this.columns[i].name, this.columns[i].exclude ? '1' : '0');
        var h = document.getElementById(this.HiddenFieldSequence_Id);
        if (h) h.value = lines.join('\n');
    },
    Move: function (step) {
        var sel = this.Selected(), moved = [];
        if (step > 0) sel.reverse();
        for (var k = 0; k < sel.length; k++) {
            var i = sel[k], j = i + step;
            if (j < 0 || j >= this.columns.length || moved.indexOf(j) >= 0) { moved.push(i); continue; }
            var t = this.columns[i]; this.columns[i] = this.columns[j]; this.columns[j] = t;
            moved.push(j);
        }
        this.DisplayColumns(moved);
    },
    ToggleExclude: function () {
        var sel = this.Selected();
        for (var k = 0; k < sel.length; k++) this.columns[sel[k]].exclude = !this.columns[sel[k]].exclude;
        this.DisplayColumns(sel);
    },
    Remove: function () {
        var sel = this.Selected();
        for (var k = sel.length - 1; k >= 0; k--) {
            var c = this.columns[sel[k]];
            if (!c.canBeDeleted) { alert('"' + c.name + '" is used by a criterion and cannot be removed.'); continue; }
            this.columns.splice(sel[k], 1);
        }
        this.DisplayColumns();
    }
};
