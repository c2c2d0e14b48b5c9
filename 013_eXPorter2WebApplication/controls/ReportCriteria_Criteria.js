// Criteria tab of the criteria panel. Basic view: a grid of the criteria, Edit on for one ticked row, Remove for
// one or more. Advanced view: the criteria in a list, each after its AND/OR (the first one's is not shown), with
// bracket levels; clicking an AND/OR turns it, the arrows move the selected criterion or change its level.
// The server reads the advanced view back from HiddenFieldCriterias: four lines a criterion (its index when the
// page was made, 1 AND or 0 OR, bracket level, AND/OR level), and the selected criterion from HiddenFieldSelectedIndex.
var exp_rcCriteriasBasic_ColumnManager = {
  GridViewCriterias_Id: null, ButtonEdit_Id: null, ButtonRemove_Id: null,
  Ticked: function () {
    var n = 0, prefix = 'RowChecker_' + this.GridViewCriterias_Id + '_', inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++)
      if (inputs[i].type == 'checkbox' && inputs[i].name.indexOf(prefix) == 0 && inputs[i].checked) n++;
    return n;
  },
  // Ticking a row sets the buttons again.
  Listen: function () {
    var g = document.getElementById(this.GridViewCriterias_Id), me = this;
    if (!g || g.exp_listening) return;
    g.exp_listening = true;
    g.addEventListener('click', function () { me.ToggleEditButton(); me.ToggleRemoveButton(); });
  },
  ToggleEditButton: function () {
    this.Listen();
    var b = document.getElementById(this.ButtonEdit_Id);
    if (b) b.disabled = this.Ticked() != 1;
  },
  ToggleRemoveButton: function () {
    this.Listen();
    var b = document.getElementById(this.ButtonRemove_Id);
    if (b) b.disabled = this.Ticked() < 1;
  }
};

var exp_rcCriteriasAdv_ColumnManager = {
  DivCriterias_Id: null, HiddenFieldCriterias_Id: null, HiddenFieldSelectedIndex_Id: null,
  ButtonUp_Id: null, ButtonLeft_Id: null, ButtonRight_Id: null, ButtonDown_Id: null, ButtonRemove_Id: null,
  items: [], selected: -1,
  el: function (id) { return document.getElementById(id); },
  Clear: function () { this.items = []; this.selected = -1; },
  // The list alternates operator, criterion: criterion k stands at 2k + 1.
  AddOperator: function (isAnd, level) { this.items.push({ op: true, and: isAnd == 1, level: level }); },
  AddCriteria: function (text, bracketLevel, index) { this.items.push({ op: false, text: text, level: bracketLevel, index: index }); },
  SetSelectedIndex: function (i) { this.selected = (i >= 0 && i < this.items.length) ? i : -1; this.Display(); },
  Display: function () {
    var d = this.el(this.DivCriterias_Id), me = this;
    if (!d) return;
    d.innerHTML = '';
    for (var i = 0; i < this.items.length; i++) {
      var it = this.items[i], row = document.createElement('div');
      if (it.op && i == 0) continue;
      row.style.paddingLeft = (it.level * 2) + 'em';
      if (it.op) {
        row.innerHTML = it.and ? 'AND' : 'OR';
        row.title = 'Click to turn AND into OR and back';
        row.onclick = (function (k) { return function () { me.items[k].and = !me.items[k].and; me.Save(); me.Display(); }; })(i);
      } else {
        row.innerHTML = it.text;
        row.onclick = (function (k) { return function () { me.selected = k; me.Save(); me.Display(); }; })(i);
        if (i == this.selected) row.style.fontWeight = 'bold';
      }
      d.appendChild(row);
    }
    var none = this.selected < 0;
    var b = this.el(this.ButtonRemove_Id); if (b) b.disabled = none;
    b = this.el(this.ButtonUp_Id); if (b) b.disabled = none || this.selected < 2;
    b = this.el(this.ButtonDown_Id); if (b) b.disabled = none || this.selected >= this.items.length - 2;
    b = this.el(this.ButtonLeft_Id); if (b) b.disabled = none || this.items[this.selected].level <= 0;
    b = this.el(this.ButtonRight_Id); if (b) b.disabled = none;
  },
  Save: function () {
    var h = this.el(this.HiddenFieldCriterias_Id), s = this.el(this.HiddenFieldSelectedIndex_Id), v = [];
    for (var i = 0; i + 1 < this.items.length; i += 2) {
      var op = this.items[i], c = this.items[i + 1];
      v.push(c.index, op.and ? 1 : 0, c.level, op.level);
    }
    if (h) h.value = v.join('\n');
    if (s) s.value = this.selected >= 0 ? String((this.selected - 1) / 2) : '';
  },
  // Moves the selected criterion with its AND/OR one place up (-1) or down (1).
  Move: function (d) {
    var i = this.selected, j = i + 2 * d;
    if (i < 0 || j < 1 || j >= this.items.length) return;
    var a = this.items.splice(i - 1, 2);
    this.items.splice(j - 1, 0, a[0], a[1]);
    this.selected = j;
    this.Save(); this.Display();
  },
  // Changes the selected criterion's bracket level by d; its AND/OR follows it.
  Level: function (d) {
    var i = this.selected;
    if (i < 0) return;
    var c = this.items[i];
    c.level = Math.max(0, c.level + d);
    this.items[i - 1].level = c.level;
    this.Save(); this.Display();
  },
  Remove: function () {
    var i = this.selected;
    if (i < 0) return;
    this.items.splice(i - 1, 2);
    this.selected = this.items.length > 1 ? Math.min(i, this.items.length - 1) : -1;
    this.Save(); this.Display();
  }
};
