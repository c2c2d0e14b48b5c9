// Subtotals page: each output column (in the order the server lists them) is either totalled with a
// function (negative ids, -9 sum) or is a break column (subtotals at each change, in the order chosen).
// HiddenFieldFun holds "column index\nfunction id" per totalled column, HiddenFieldGroup the break
// columns' indexes in order.
function EXP_SubtotalsColumn(name, columnType, idFunction) { this.name = name; this.columnType = columnType; this.fun = idFunction; this.group = null; }
var exp_subtotalsManager = {
    columns: [],
    el: function (id) { return document.getElementById(id); },
    OnStart: function () {
        // Positive ids are the break order (1 first); negative ones are functions.
        for (var i = 0; i < this.columns.length; i++) {
            var c = this.columns[i];
            if (c.fun != null && c.fun > 0) { c.group = c.fun; c.fun = null; }
        }
        this.Display();
    },
    Selected: function (id) {
        var l = this.el(id), s = [];
        for (var i = 0; l && i < l.options.length; i++) if (l.options[i].selected) s.push(parseInt(l.options[i].value, 10));
        return s;
    },
    FunName: function (id) {
        var d = this.el(this.ddlSubtotalFun_Id || this.FindDdl());
        for (var i = 0; d && i < d.options.length; i++) if (parseInt(d.options[i].value, 10) == id) return d.options[i].text;
        return '';
    },
    FindDdl: function () { var s = document.getElementsByTagName('select'); for (var i = 0; i < s.length; i++) if (s[i].id.indexOf('ddlSubtotalFun') >= 0) return (this.ddlSubtotalFun_Id = s[i].id); return null; },
    Display: function () {
        var fun = this.el(this.ListBoxFun_Id), grp = this.el(this.ListBoxGroup_Id);
        fun.options.length = 0; grp.options.length = 0;
        var groups = [];
        for (var i = 0; i < this.columns.length; i++) {
            var c = this.columns[i];
            fun.options[fun.options.length] = new Option(c.name + (c.fun != null ? ' - ' + this.FunName(c.fun) : ''), i);
            if (c.group != null) groups.push(i);
        }
        var me = this;
        groups.sort(function (a, b) { return me.columns[a].group - me.columns[b].group; });
        for (var g = 0; g < this.columns.length; g++) {
            var k = groups.indexOf(g) >= 0 ? g : -1, c2 = this.columns[g];
            grp.options[grp.options.length] = new Option(c2.name + (c2.group != null ? ' (' + (groups.indexOf(g) + 1) + ')' : ''), g);
        }
        this.Save(groups);
    },
    Save: function (groups) {
        var fun = [];
        for (var i = 0; i < this.columns.length; i++) if (this.columns[i].fun != null) fun.push(i, this.columns[i].fun);
        this.el(this.HiddenFieldFun_Id).value = fun.join('\n');
        this.el(this.HiddenFieldGroup_Id).value = groups.join('\n');
    },
    Fun: function () {
        var d = this.el(this.ddlSubtotalFun_Id || this.FindDdl()), s = this.Selected(this.ListBoxFun_Id);
        for (var i = 0; i < s.length; i++) { this.columns[s[i]].fun = parseInt(d.value, 10); this.columns[s[i]].group = null; }
        this.Display();
    },
    RemoveFun: function () { var s = this.Selected(this.ListBoxFun_Id); for (var i = 0; i < s.length; i++) this.columns[s[i]].fun = null; this.Display(); },
    Group: function () {
        var s = this.Selected(this.ListBoxGroup_Id), max = 0;
        for (var i = 0; i < this.columns.length; i++) if (this.columns[i].group > max) max = this.columns[i].group;
        for (var j = 0; j < s.length; j++) if (this.columns[s[j]].group == null) { this.columns[s[j]].group = ++max; this.columns[s[j]].fun = null; }
        this.Display();
    },
    RemoveGroup: function () { var s = this.Selected(this.ListBoxGroup_Id); for (var i = 0; i < s.length; i++) this.columns[s[i]].group = null; this.Display(); },
    RemoveAll: function () { for (var i = 0; i < this.columns.length; i++) { this.columns[i].fun = null; this.columns[i].group = null; } this.Display(); },
    Validate: function (source, args) {
        var m = exp_subtotalsManager, anyFun = false, anyGroup = false;
        for (var i = 0; i < m.columns.length; i++) { if (m.columns[i].fun != null) anyFun = true; if (m.columns[i].group != null) anyGroup = true; }
        args.IsValid = !anyFun || anyGroup;
    }
};
