// Relation columns page: each pair (primary column, operator, secondary column) is an item of the
// list box; the hidden field carries them to the server three lines a pair.
var exp_dictTableRelationDetails = {
  primaryTypes: [], secondaryTypes: [],
  ddlPrimaryColumn_Id: null, ddlSecondaryColumn_Id: null, ddlOperator_Id: null, ListBoxRelations_Id: null,
  HiddenFieldItems_Id: null, SpanPrimaryType_Id: null, SpanSecondaryType_Id: null,
  typeNames: ['number', 'date', 'text', 'long text', 'other'],
  el: function (id) { return document.getElementById(id); },
  ActualAddRelation: function (primaryDesc, secondaryDesc, op) {
    var l = this.el(this.ListBoxRelations_Id);
    if (!l) return;
    var line = primaryDesc + '\n' + op + '\n' + secondaryDesc;
    for (var i = 0; i < l.options.length; i++) if (l.options[i].value == line) return;
    l.options[l.options.length] = new Option(primaryDesc + ' ' + op + ' ' + secondaryDesc, line);
    this.Save();
  },
  AddRelation: function () {
    var p = this.el(this.ddlPrimaryColumn_Id), s = this.el(this.ddlSecondaryColumn_Id), o = this.el(this.ddlOperator_Id);
    if (p.selectedIndex < 0 || s.selectedIndex < 0) return;
    if (this.primaryTypes[p.selectedIndex] != this.secondaryTypes[s.selectedIndex] &&
        !confirm('The two columns are of different types. Join them anyway?')) return;
    this.ActualAddRelation(p.value, s.value, o.value);
  },
  RemoveRelation: function () {
    var l = this.el(this.ListBoxRelations_Id);
    if (l && l.selectedIndex >= 0) { l.remove(l.selectedIndex); this.Save(); }
  },
  Move: function (d) {
    var l = this.el(this.ListBoxRelations_Id), i = l ? l.selectedIndex : -1, j = i + d;
    if (i < 0 || j < 0 || j >= l.options.length) return;
    var o = l.options[i]; l.removeChild(o); l.insertBefore(o, j < l.options.length ? l.options[j] : null);
    l.selectedIndex = j; this.Save();
  },
  Save: function () {
    var l = this.el(this.ListBoxRelations_Id), h = this.el(this.HiddenFieldItems_Id), v = [];
    for (var i = 0; i < l.options.length; i++) v.push(l.options[i].value);
    h.value = v.join('\n');
  },
  RefreshDisplayedColumnTypes: function () {
    var p = this.el(this.ddlPrimaryColumn_Id), s = this.el(this.ddlSecondaryColumn_Id);
    if (p && this.el(this.SpanPrimaryType_Id)) this.el(this.SpanPrimaryType_Id).innerHTML = this.typeNames[this.primaryTypes[p.selectedIndex]] || '';
    if (s && this.el(this.SpanSecondaryType_Id)) this.el(this.SpanSecondaryType_Id).innerHTML = this.typeNames[this.secondaryTypes[s.selectedIndex]] || '';
  }
};
