// Order of the runtime variables of the report: the page adds each variable (id, text), the list box
// shows them, Up and Down move the selected one, and the hidden field keeps the ids one a line.
var exp_varSequenceManager = {
  ListBoxVariables_Id: null, HiddenFieldSequence_Id: null, variables: [],
  ClearVariables: function () { this.variables = []; },
  AddVariable: function (id, text) { this.variables.push({ id: id, text: text }); },
  DisplayVariables: function () {
    var l = document.getElementById(this.ListBoxVariables_Id);
    l.options.length = 0;
    for (var i = 0; i < this.variables.length; i++) l.options[i] = new Option(this.variables[i].text, this.variables[i].id);
    this.Save();
  },
  Move: function (d) {
    var l = document.getElementById(this.ListBoxVariables_Id), i = l.selectedIndex, j = i + d;
    if (i < 0 || j < 0 || j >= this.variables.length) return;
    var v = this.variables[i]; this.variables[i] = this.variables[j]; this.variables[j] = v;
    this.DisplayVariables();
    l.selectedIndex = j;
  },
  Save: function () {
    var ids = [];
    for (var i = 0; i < this.variables.length; i++) ids.push(this.variables[i].id);
    document.getElementById(this.HiddenFieldSequence_Id).value = ids.join('\r\n');
  }
};
