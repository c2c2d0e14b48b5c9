// Runtime variable values (RuntimeVariableList): each variable's input is registered as a group. Ignoring a
// variable or taking its value from another variable disables the variable's own input, and such a group, or
// one whose input may stay empty, passes validation.
var exp_runVarListManager = {
    TDValues_Id: null,
    allowedEmpty_Ids: [],
    groups: [],

    RegisterGroup: function (ignoreId, valuesId, pickDateId, validationGroup, calloutId, useValueFromId, variableId, buttonIds, defCopyRule) {
        var m = exp_runVarListManager;
        var g = { ignoreId: ignoreId, valuesId: valuesId, pickDateId: pickDateId, useValueFromId: useValueFromId,
                  variableId: variableId, buttonIds: buttonIds || [] };
        m.groups.push(g);
        var ignore = document.getElementById(ignoreId), useFrom = document.getElementById(useValueFromId);
        if (ignore) ignore.onclick = function () { m.UpdateGroup(g); };
        if (useFrom) useFrom.onchange = function () { m.UpdateGroup(g); };
        m.UpdateGroup(g);
    },

    IsBlocked: function (g) {
        var ignore = document.getElementById(g.ignoreId), useFrom = document.getElementById(g.useValueFromId);
        return (ignore && ignore.checked) || (useFrom && useFrom.value !== '');
    },

    UpdateGroup: function (g) {
        var blocked = exp_runVarListManager.IsBlocked(g);
        var ids = [g.valuesId, g.pickDateId].concat(g.buttonIds);
        for (var i = 0; i < ids.length; i++) {
            var el = ids[i] && document.getElementById(ids[i]);
            if (el) el.disabled = blocked;
        }
    },

    GroupOf: function (inputId) {
        var groups = exp_runVarListManager.groups;
        for (var i = 0; i < groups.length; i++)
            if (groups[i].valuesId === inputId) return groups[i];
        return null;
    },

    OnInputChange: function (input) {
        var g = exp_runVarListManager.GroupOf(input.id);
        if (g) exp_runVarListManager.UpdateGroup(g);
    },

    // scwNextAction = OnCalendarClosed.runsAfterSCW(image, textBoxId): what runs once a date is picked.
    OnCalendarClosed: {
        runsAfterSCW: function (image, textBoxId) {
            return function () { exp_runVarListManager.OnInputChange(document.getElementById(textBoxId)); };
        }
    }
};

// Client validation of the value inputs (CustomValidator.ClientValidationFunction).
var exp_runtimeVariableValidate = {
    Skip: function (source, value) {
        var id = source.controltovalidate, m = exp_runVarListManager;
        var g = m.GroupOf(id);
        if (g && m.IsBlocked(g)) return true;
        return value === '' && m.allowedEmpty_Ids.indexOf(id) >= 0;
    },
    Check: function (source, args, test) {
        var v = (args.Value || '').replace(/^\s+|\s+$/g, '');
        args.IsValid = exp_runtimeVariableValidate.Skip(source, v) || (v !== '' && test(v));
    },
    ValidateVariableValue_Number: function (source, args) {
        exp_runtimeVariableValidate.Check(source, args, function (v) { return !isNaN(Number(v)); });
    },
    ValidateVariableValue_Date: function (source, args) {
        exp_runtimeVariableValidate.Check(source, args, function (v) { return !isNaN(Date.parse(v)); });
    },
    ValidateVariableValue_Text: function (source, args) {
        exp_runtimeVariableValidate.Check(source, args, function () { return true; });
    },
    ValidateVariableValue_Choice: function (source, args) {
        exp_runtimeVariableValidate.Check(source, args, function (v) { return v !== '-1'; });
    },
    ValidateVariableValue_List: function (source, args) {
        var list = document.getElementById(source.controltovalidate), any = false;
        for (var i = 0; list && i < list.options.length; i++) any = any || list.options[i].selected;
        args.IsValid = exp_runtimeVariableValidate.Skip(source, any ? 'x' : '') || any;
    }
};
