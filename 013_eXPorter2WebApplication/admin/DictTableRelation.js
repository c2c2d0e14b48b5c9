// Dictionary relations page: the table lists follow the chosen schema. The server writes the
// checked tables, the existing relations, the start values and the control IDs.
function EXP_Table(schema, desc) { this.schema = schema; this.desc = desc; }
function EXP_Relation(primaryDesc, secondaryDesc) { this.primaryDesc = primaryDesc; this.secondaryDesc = secondaryDesc; }
function EXP_DictTableRelStartValues(v) { this.selPrimaryTableDesc = v.selPrimaryTableDesc; this.selSecondaryTableDesc = v.selSecondaryTableDesc; }
var exp_dictTableRelation = {
  tables: [], relations: [], startValues: null,
  ddlPrimarySchema_Id: null, ddlPrimaryTable_Id: null, ddlSecondarySchema_Id: null, ddlSecondaryTable_Id: null,
  // Fills a table list with the tables of the schema chosen in its schema list.
  Fill: function (schemaId, tableId, sel) {
    var s = document.getElementById(schemaId), t = document.getElementById(tableId);
    if (!s || !t) return;
    var keep = sel || t.value;
    t.options.length = 0;
    for (var i = 0; i < this.tables.length; i++) {
      var tb = this.tables[i];
      if (tb.schema == s.value) {
        var o = new Option(tb.desc, tb.desc);
        if (tb.desc == keep) o.selected = true;
        t.options[t.options.length] = o;
      }
    }
  },
  ComboOnChange: function (combo) {
    if (combo.id == this.ddlPrimarySchema_Id) this.Fill(this.ddlPrimarySchema_Id, this.ddlPrimaryTable_Id);
    else this.Fill(this.ddlSecondarySchema_Id, this.ddlSecondaryTable_Id);
  },
  // A relation needs two different tables.
  CheckBeforeAdding: function () {
    var p = document.getElementById(this.ddlPrimaryTable_Id), s = document.getElementById(this.ddlSecondaryTable_Id);
    if (!p || !s || !p.value || !s.value) { alert('Choose both tables.'); return false; }
    if (p.value == s.value && document.getElementById(this.ddlPrimarySchema_Id).value == document.getElementById(this.ddlSecondarySchema_Id).value) {
      alert('Choose two different tables.'); return false;
    }
    return true;
  },
  OnLoad: function () {
    var sv = this.startValues || {};
    this.Fill(this.ddlPrimarySchema_Id, this.ddlPrimaryTable_Id, sv.selPrimaryTableDesc);
    this.Fill(this.ddlSecondarySchema_Id, this.ddlSecondaryTable_Id, sv.selSecondaryTableDesc);
    var t = document.getElementById(this.ddlSecondaryTable_Id);
    if (!sv.selSecondaryTableDesc && t && t.options.length > 1) t.selectedIndex = 1;
  }
};
if (window.Sys && Sys.Application) Sys.Application.add_load(function () { exp_dictTableRelation.OnLoad(); });
