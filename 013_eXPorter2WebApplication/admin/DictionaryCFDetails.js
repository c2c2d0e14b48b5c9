// Computed field page: the column list holds the numeric columns of the chosen table, asked from
// AjaxDict.aspx (cmd=columns); the server writes the IDs and start values.
function EXP_DictCFStartValues(v) { this.startTableDesc = v.startTableDesc; this.startColumnName = v.startColumnName; }
var exp_dictCFDetails = {
  startValues: null, dsnName: null, cmdDict: null, cmdDictName: null,
  ddlTableName_Id: null, ddlColumnName_Id: null, TextBoxCF_Id: null,
  SelectStartTable: function () {
    var t = document.getElementById(this.ddlTableName_Id), sv = this.startValues;
    if (sv && sv.startTableDesc) t.value = sv.startTableDesc;
    this.TableOnChange();
  },
  TableOnChange: function () {
    var t = document.getElementById(this.ddlTableName_Id), c = document.getElementById(this.ddlColumnName_Id), sv = this.startValues || {};
    c.options.length = 0;
    if (!t.value || t.value == '-1') return;
    var q = 'AjaxDict.aspx?cmd=columns&dsnName=' + encodeURIComponent(this.dsnName) + '&cmdDict=' + encodeURIComponent(this.cmdDict) +
      '&cmdDictName=' + encodeURIComponent(this.cmdDictName) + '&tableDesc=' + encodeURIComponent(t.value) +
      '&startTableDesc=' + encodeURIComponent(sv.startTableDesc || '') + '&startColumnName=' + encodeURIComponent(sv.startColumnName || '');
    var x = new XMLHttpRequest();
    x.open('GET', q, true);
    x.onreadystatechange = function () {
      if (x.readyState != 4 || !x.responseXML) return;
      var cols = x.responseXML.getElementsByTagName('column');
      for (var i = 0; i < cols.length; i++) {
        var n = cols[i].getAttribute('name'), o = new Option(n, n);
        if (n == sv.startColumnName) o.selected = true;
        c.options[c.options.length] = o;
      }
    };
    x.send(null);
  }
};
