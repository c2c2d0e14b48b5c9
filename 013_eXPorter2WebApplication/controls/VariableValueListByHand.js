// A list of values typed by hand (VariableValueListByHand): Add puts the text box's value into the list, Remove
// takes the selected values out; the hidden field posts the list, one value per line. The methods are bound to
// their object, since validators and buttons call them by name.
function EXP_ListByHandManager(columnType, addId, delId, textBoxId, listBoxId, hiddenId, addGroup, listGroup, pickDateId) {
    var self = this;
    var trim = function (v) { return (v || '').replace(/^\s+|\s+$/g, ''); };
    var list = function () { return document.getElementById(listBoxId); };

    // EColumnType: 0 number, 1 date, anything else text.
    self.IsValidValue = function (v) {
        if (v === '') return false;
        if (columnType === 0) return !isNaN(Number(v));
        if (columnType === 1) return !isNaN(Date.parse(v));
        return true;
    };
    self.AddItem = function (listBox, text, value) {
        for (var i = 0; i < listBox.options.length; i++)
            if (listBox.options[i].value === value) return;
        listBox.options[listBox.options.length] = new Option(text, value);
    };
    self.SaveValues = function () {
        var values = [], l = list();
        for (var i = 0; i < l.options.length; i++) values.push(l.options[i].value);
        document.getElementById(hiddenId).value = values.join('\n');
    };
    self.TryAddListItem = function () {
        if (typeof Page_ClientValidate === 'function' && !Page_ClientValidate(addGroup)) return false;
        var box = document.getElementById(textBoxId), v = trim(box.value);
        self.AddItem(list(), v, v);
        box.value = '';
        self.SaveValues();
        return false;
    };
    self.DelValue = function () {
        var l = list();
        for (var i = l.options.length - 1; i >= 0; i--)
            if (l.options[i].selected) l.remove(i);
        self.SaveValues();
        return false;
    };
    self.Validate = function (source, args) { args.IsValid = self.IsValidValue(trim(args.Value)); };
    self.ValidateList = function (source, args) { args.IsValid = list().options.length > 0; };
}
