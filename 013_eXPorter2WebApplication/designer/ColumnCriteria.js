// Report criterion page: the column list of the chosen table comes from AjaxReportCriteria.aspx
// (cmd=columns: each column's type and allowed operations). What the user compares the column with
// (a value, list, range, another column, a computed field, a variable or another EP's column) is
// written to the hidden fields the server reads when OK is pressed (Store).
function EXP_ColumnCriteria_ComputedField(description, columnType) { this.description = description; this.columnType = columnType; }
function EXP_ColumnCriteria_Variable(description, name, columnType, kind, isNull) {
    this.description = description; this.name = name; this.columnType = columnType; this.kind = kind; this.isNull = isNull;
}
function EXP_ColumnCriteria_Validate(source, args) {
    var m = exp_cc_CriteriaManager, c = m.el(m.ddlColumn_Id), o = m.el(m.ddlOperation_Id);
    args.IsValid = !!(c && c.value && o && o.value !== '');
}
var exp_cc_CriteriaManager = {
    names: ['begins with', 'contains', 'does not begin with', 'does not contain', 'does not end with', 'is not equal to',
        'ends with', 'is equal to', 'is in list', 'is greater than or equal to', 'is greater than', 'is less than or equal to',
        'is less than', 'is not in list', 'is between', 'is true', 'is false', 'is not true', 'is not false', 'is true (FCSP)', 'is false (FCSP)'],
    typeNames: ['number', 'date', 'text', 'long text', 'other'],
    computedFields: [], variables: [], cfOperationIDs: [], epOperationIDs: [], columns: {}, columnOrder: [],
    el: function (id) { return id ? document.getElementById(id) : null; },
    show: function (id, on) { var e = this.el(id); if (e) e.style.display = on ? '' : 'none'; },

    SelectStartTable: function () {
        if (this.startTableDisplayName) this.el(this.ddlTable_Id).value = this.startTableDisplayName;
        if (this.startList) this.el(this.HiddenFieldList_Id).value = this.startList.replace(/\r\n/g, '\n');
        if (this.startSingleValue != null) this.el(this.TextBoxSingleValue_Id).value = this.startSingleValue;
        if (this.startRangeFrom != null) this.el(this.TextBoxRangeFrom_Id).value = this.startRangeFrom;
        if (this.startRangeTo != null) this.el(this.TextBoxRangeTo_Id).value = this.startRangeTo;
        var kind = this.startCF ? this.rbComputedField_Id : this.startSingleVariable || this.startVariableFrom ? this.rbVariable_Id :
            this.startFieldDisplayName ? this.rbField_Id : this.startEPName ? this.rbEP_Id : this.rbValue_Id;
        this.el(kind).checked = true;
        if (this.startEPName) { this.el(this.ddlEPName_Id).value = this.startEPName; this.EPOnChange(); }
        this.TableOnChange();
    },
    TableOnChange: function () {
        var me = this, t = this.el(this.ddlTable_Id), c = this.el(this.ddlColumn_Id);
        c.options.length = 0; this.columns = {}; this.columnOrder = [];
        if (!t.value) { this.ColumnOnChange(); return; }
        var x = new XMLHttpRequest();
        x.open('GET', this.ajaxUrl + '&cmd=columns&tableDisplayName=' + encodeURIComponent(t.value), true);
        x.onreadystatechange = function () {
            if (x.readyState != 4 || !x.responseXML) return;
            var cols = x.responseXML.getElementsByTagName('column');
            for (var i = 0; i < cols.length; i++) {
                var n = cols[i].getAttribute('columnDisplayName'), o = new Option(n, n);
                me.columns[n] = { type: parseInt(cols[i].getAttribute('columnType'), 10), ops: cols[i].getAttribute('operations').split(',') };
                me.columnOrder.push(n);
                if (n == me.startColumnDisplayName) o.selected = true;
                c.options[c.options.length] = o;
            }
            me.ColumnOnChange();
        };
        x.send(null);
    },
    ColumnOnChange: function () {
        var c = this.el(this.ddlColumn_Id), o = this.el(this.ddlOperation_Id), col = this.columns[c.value];
        var allowed = this.el(this.rbComputedField_Id).checked ? this.cfOperationIDs : this.el(this.rbEP_Id).checked ? this.epOperationIDs : null;
        var cur = o.value;
        o.options.length = 0;
        this.el(this.SpanColumnType_Id).innerHTML = col ? '(' + (this.typeNames[col.type] || '') + ')' : '';
        if (col) for (var i = 0; i < col.ops.length; i++) {
            if (allowed && allowed.indexOf(parseInt(col.ops[i], 10)) < 0) continue;
            var op = new Option(this.names[col.ops[i]] || col.ops[i], col.ops[i]);
            if ((cur || String(this.startOperation)) == col.ops[i]) op.selected = true;
            o.options[o.options.length] = op;
        }
        this.FillChoices(col);
        this.OperationOnChange();
    },
    // Columns, computed fields and variables of the column's type to compare with.
    FillChoices: function (col) {
        var type = col ? col.type : null;
        var f = this.el(this.ddlField_Id), cf = this.el(this.ddlComputedField_Id), c = this.el(this.ddlColumn_Id);
        f.options.length = 0; cf.options.length = 0;
        for (var i = 0; i < this.columnOrder.length; i++) {
            var n = this.columnOrder[i];
            if (n != c.value && this.columns[n].type == type) f.options[f.options.length] = new Option(n, n, false, n == this.startFieldDisplayName);
        }
        for (var j = 0; j < this.computedFields.length; j++) {
            var d = this.computedFields[j].description;
            if (this.computedFields[j].columnType == type) cf.options[cf.options.length] = new Option(d, d, false, d == this.startCF);
        }
        var lists = [[this.ddlSingleVariable_Id, this.startSingleVariable], [this.ddlVariableFrom_Id, this.startVariableFrom], [this.ddlVariableTo_Id, this.startVariableTo]];
        for (var k = 0; k < lists.length; k++) {
            var l = this.el(lists[k][0]);
            l.options.length = 0;
            for (var v = 0; v < this.variables.length; v++) {
                var vr = this.variables[v];
                if (vr.columnType == type || vr.isNull) l.options[l.options.length] = new Option(vr.description || '@#$'.charAt(vr.kind) + vr.name.toUpperCase(), vr.kind + '|' + vr.name, false, vr.name == lists[k][1]);
            }
        }
    },
    OnKindChange: function () { this.ColumnOnChange(); },
    OperationOnChange: function () {
        var v = this.el(this.ddlOperation_Id).value, range = v == '14', list = v == '8' || v == '13';
        var kind = this.el(this.rbVariable_Id).checked ? 'var' : this.el(this.rbComputedField_Id).checked ? 'cf' :
            this.el(this.rbField_Id).checked ? 'field' : this.el(this.rbEP_Id).checked ? 'ep' : 'value';
        var col = this.columns[this.el(this.ddlColumn_Id).value], isDate = col && col.type == 1;
        this.show(this.PanelSingleValue_Id, kind == 'value' && !range && !list);
        this.show(this.PanelRange_Id, kind == 'value' && range);
        this.show(this.PanelList_Id, kind == 'value' && list);
        this.show(this.PanelSingleVariable_Id, kind == 'var' && !range);
        this.show(this.PanelRangeVariable_Id, kind == 'var' && range);
        this.show(this.PanelComputedField_Id, kind == 'cf');
        this.show(this.PanelField_Id, kind == 'field');
        this.show(this.PanelEP_Id, kind == 'ep');
        var pickers = [this.ImagePickDateForSingleValue_Id, this.ImagePickDateForRangeFrom_Id, this.ImagePickDateForRangeTo_Id, this.ImagePickDateForList_Id];
        for (var i = 0; i < pickers.length; i++) this.show(pickers[i], isDate);
        this.ShowItems();
    },
    EPOnChange: function () {
        var me = this, ep = this.el(this.ddlEPName_Id).value, l = this.el(this.ddlEPColumnDesc_Id);
        l.options.length = 0;
        if (!ep) return;
        var x = new XMLHttpRequest();
        x.open('GET', this.ajaxUrl + '&cmd=epColumns&epName=' + encodeURIComponent(ep), true);
        x.onreadystatechange = function () {
            if (x.readyState != 4 || !x.responseXML) return;
            var cols = x.responseXML.getElementsByTagName('epColumn');
            for (var i = 0; i < cols.length; i++) {
                var d = cols[i].getAttribute('columnDesc');
                l.options[l.options.length] = new Option(d, d, false, d == me.startEPColumnDesc);
            }
        };
        x.send(null);
    },
    ShowItems: function () {
        var l = this.el(this.ListBoxList_Id), items = this.el(this.HiddenFieldList_Id).value.split('\n');
        l.options.length = 0;
        for (var i = 0; i < items.length; i++) if (items[i] != '') l.options[l.options.length] = new Option(items[i], items[i]);
    },
    AddItem: function () {
        var t = this.el(this.TextBoxList_Id), h = this.el(this.HiddenFieldList_Id);
        if (t.value == '') return;
        h.value = (h.value ? h.value + '\n' : '') + t.value; t.value = ''; this.ShowItems();
    },
    RemoveItem: function () {
        var l = this.el(this.ListBoxList_Id), h = this.el(this.HiddenFieldList_Id);
        if (l.selectedIndex < 0) return;
        var items = h.value.split('\n').filter(function (s) { return s != ''; });
        items.splice(l.selectedIndex, 1); h.value = items.join('\n'); this.ShowItems();
    },
    SetVariable: function (ddlId, nameId, kindId) {
        var v = this.el(ddlId).value.split('|');
        this.el(nameId).value = v.length > 1 ? v.slice(1).join('|') : '';
        this.el(kindId).value = v[0] || '';
    },
    // Writes the user's choice to the hidden fields read on the server.
    Store: function () {
        var op = this.el(this.ddlOperation_Id).value;
        this.el(this.HiddenFieldColumn_Id).value = this.el(this.ddlColumn_Id).value;
        this.el(this.HiddenFieldCriteriaType_Id).value = op === '' ? '-1' : op;
        this.el(this.HiddenFieldSingleValue_Id).value = this.el(this.TextBoxSingleValue_Id).value;
        this.el(this.HiddenFieldRangeFrom_Id).value = this.el(this.TextBoxRangeFrom_Id).value;
        this.el(this.HiddenFieldRangeTo_Id).value = this.el(this.TextBoxRangeTo_Id).value;
        this.el(this.HiddenFieldComputedField_Id).value = this.el(this.ddlComputedField_Id).value;
        this.el(this.HiddenFieldField_Id).value = this.el(this.ddlField_Id).value;
        this.SetVariable(this.ddlSingleVariable_Id, this.HiddenFieldSingleVariable_name_Id, this.HiddenFieldSingleVariable_kind_Id);
        this.SetVariable(this.ddlVariableFrom_Id, this.HiddenFieldVariableFrom_name_Id, this.HiddenFieldVariableFrom_kind_Id);
        this.SetVariable(this.ddlVariableTo_Id, this.HiddenFieldVariableTo_name_Id, this.HiddenFieldVariableTo_kind_Id);
        this.el(this.HiddenFieldEPName_Id).value = this.el(this.ddlEPName_Id).value;
        this.el(this.HiddenFieldEPColumnDesc_Id).value = this.el(this.ddlEPColumnDesc_Id).value;
    }
};
if (typeof (Sys) != 'undefined' && Sys.Application) {
    Sys.Application.add_load(function () { if (!exp_cc_CriteriaManager.started) { exp_cc_CriteriaManager.started = true; if (!exp_cc_CriteriaManager.startTableDisplayName) exp_cc_CriteriaManager.TableOnChange(); } });
}
