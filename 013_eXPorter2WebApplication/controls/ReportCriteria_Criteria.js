// Criteria tab of the criteria panel. Basic view: Edit needs exactly one ticked criterion, Remove at least
// one. Advanced view: the criteria with their AND/OR operators and bracket levels, written to
// HiddenFieldCriterias as four lines per criterion (original index, operator 1 AND / 0 OR, bracket level,
// operator level) and the selected criterion to HiddenFieldSelectedIndex.
var exp_rcCriteriasBasic_ColumnManager = {
    Ticked: function () {
        var grid = document.getElementById(this.GridViewCriterias_Id), n = 0;
        var boxes = grid ? grid.getElementsByTagName('input') : [];
        for (var i = 0; i < boxes.length; i++) if (boxes[i].type == 'checkbox' && boxes[i].name.indexOf('RowChecker_') == 0 && boxes[i].value != 'on' && boxes[i].checked) n++;
        return n;
    },
    ToggleEditButton: function () { var b = document.getElementById(this.ButtonEdit_Id); if (b) b.disabled = this.Ticked() != 1; },
    ToggleRemoveButton: function () { var b = document.getElementById(this.ButtonRemove_Id); if (b) b.disabled = this.Ticked() < 1; }
};
document.addEventListener('click', function (e) {
    if (e.target && e.target.type == 'checkbox') { exp_rcCriteriasBasic_ColumnManager.ToggleEditButton(); exp_rcCriteriasBasic_ColumnManager.ToggleRemoveButton(); }
}, false);

var exp_rcCriteriasAdv_ColumnManager = {
    operators: [], criterias: [], selected: 0,
    Clear: function () { this.operators = []; this.criterias = []; },
    AddOperator: function (and, level) { this.operators.push({ and: and, level: level }); },
    AddCriteria: function (text, bracketLevel, index) { this.criterias.push({ text: text, level: bracketLevel, index: index }); },
    // Elements alternate operator, criterion: criterion k is element 2k+1.
    SetSelectedIndex: function (element) { this.selected = Math.max(0, (element - 1) / 2); this.Display(); },
    Display: function () {
        var div = document.getElementById(this.DivCriterias_Id);
        if (!div) return;
        var html = '';
        for (var k = 0; k < this.criterias.length; k++) {
            var c = this.criterias[k], pad = 'padding-left:' + (c.level * 20) + 'px';
            if (k > 0) html += '<div style="padding-left:' + (this.operators[k].level * 20) + 'px"><a href="javascript:exp_rcCriteriasAdv_ColumnManager.ToggleOperator(' + k + ')">' + (this.operators[k].and ? 'AND' : 'OR') + '</a></div>';
            html += '<div style="' + pad + (k == this.selected ? ';font-weight:bold' : '') + '"><a href="javascript:exp_rcCriteriasAdv_ColumnManager.Select(' + k + ')">' + c.text + '</a></div>';
        }
        div.innerHTML = html;
    },
    Select: function (k) { this.selected = k; this.Display(); this.Save(); },
    ToggleOperator: function (k) { this.operators[k].and = this.operators[k].and ? 0 : 1; this.Display(); this.Save(); },
    Save: function () {
        var lines = [];
        for (var k = 0; k < this.criterias.length; k++) {
            var op = this.operators[k] || { and: 1, level: 0 };
            lines.push(this.criterias[k].index, op.and ? 1 : 0, this.criterias[k].level, op.level);
        }
        var h = document.getElementById(this.HiddenFieldCriterias_Id);
        if (h) h.value = lines.join('\n');
        var s = document.getElementById(this.HiddenFieldSelectedIndex_Id);
        if (s) s.value = this.criterias.length ? this.criterias[this.selected].index : '';
    },
    Move: function (where) {
        var k = this.selected, c = this.criterias[k];
        if (!c) return;
        if (where == 'left' && c.level > 0) c.level--;
        else if (where == 'right') c.level++;
        else if (where == 'up' || where == 'down') {
            var j = where == 'up' ? k - 1 : k + 1;
            if (j < 0 || j >= this.criterias.length) return;
            this.criterias[k] = this.criterias[j]; this.criterias[j] = c; this.selected = j;
        }
        if (this.operators[k]) this.operators[k].level = Math.min(this.operators[k].level, c.level);
        this.Display(); this.Save();
    },
    Remove: function () {
        if (!this.criterias.length) return;
        this.criterias.splice(this.selected, 1);
        this.operators.splice(this.selected, 1);
        this.selected = Math.max(0, this.selected - 1);
        this.Display(); this.Save();
    }
};
