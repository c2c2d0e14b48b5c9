// Sort tab of the criteria panel: columns to sort by, in order, each ascending or descending. The sort list
// is written to HiddenFieldSequence as "display name\n0 (ascending) or 1 (descending)" per column.
var EXP_ESortDir = { asc: 0, desc: 1 };
var exp_rcSortBy_ColumnManager = {
    available: [], selected: [],
    ClearColumns: function () { this.available = []; this.selected = []; },
    AddColumnAvailable: function (name, type) { this.available.push({ name: name, type: type, dir: EXP_ESortDir.asc }); },
    AddColumnSelected: function (name, type, dir) { this.selected.push({ name: name, type: type, dir: dir }); },
    Fill: function (id, items, showDir) {
        var list = document.getElementById(id);
        if (!list) return;
        list.options.length = 0;
        for (var i = 0; i < items.length; i++) {
            var text = items[i].name + (showDir ? (items[i].dir == EXP_ESortDir.desc ? ' (DESC)' : ' (ASC)') : '');
            list.options[list.options.length] = new Option(text, items[i].name);
        }
    },
    DisplayColumns: function () {
        this.Fill(this.ListBoxColumnsAvailable_Id, this.available, false);
        this.Fill(this.ListBoxColumnsSelected_Id, this.selected, true);
        this.Save();
    },
    Save: function () {
        var lines = [];
        for (var i = 0; i < this.selected.length; i++) lines.push(this.selected[i].name, this.selected[i].dir == EXP_ESortDir.desc ? '1' : '0');
        var h = document.getElementById(this.HiddenFieldSequence_Id);
        if (h) h.value = lines.join('\n');
    },
    Index: function (id) { var l = document.getElementById(id); return l ? l.selectedIndex : -1; },
    Add: function () {
        var i = this.Index(this.ListBoxColumnsAvailable_Id);
        if (i < 0) return;
        var c = this.available.splice(i, 1)[0];
        var d = document.getElementById(this.ddlSortDirection_Id);
        c.dir = d && d.value == '1' ? EXP_ESortDir.desc : EXP_ESortDir.asc;
        this.selected.push(c);
        this.DisplayColumns();
    },
    Remove: function () {
        var i = this.Index(this.ListBoxColumnsSelected_Id);
        if (i < 0) return;
        this.available.push(this.selected.splice(i, 1)[0]);
        this.DisplayColumns();
    },
    Move: function (step) {
        var i = this.Index(this.ListBoxColumnsSelected_Id), j = i + step;
        if (i < 0 || j < 0 || j >= this.selected.length) return;
        var t = this.selected[i]; this.selected[i] = this.selected[j]; this.selected[j] = t;
        this.DisplayColumns();
        document.getElementById(this.ListBoxColumnsSelected_Id).selectedIndex = j;
    },
    SetDirection: function () {
        var i = this.Index(this.ListBoxColumnsSelected_Id), d = document.getElementById(this.ddlSortDirection_Id);
        if (i < 0 || !d) return;
        this.selected[i].dir = d.value == '1' ? EXP_ESortDir.desc : EXP_ESortDir.asc;
        this.DisplayColumns();
        document.getElementById(this.ListBoxColumnsSelected_Id).selectedIndex = i;
    }
};
