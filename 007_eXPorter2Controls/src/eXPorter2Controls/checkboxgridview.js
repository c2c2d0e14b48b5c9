// Client script of eXPorter2Controls.CheckBoxGridView: header checkbox ticks every row, the selected items count follows the ticks.
var EXP_CheckBoxGridViewCountLabels = {};

function AttachListener(areaID, countLabelID) {
    EXP_CheckBoxGridViewCountLabels[areaID] = countLabelID;
}

function Check(gridID, headerBox) {
    var on = headerBox.checked;
    var prefix = 'RowChecker_' + gridID + '_';
    var inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++) {
        var box = inputs[i];
        if (box.type == 'checkbox' && box.name.indexOf(prefix) == 0 && box.checked != on) {
            box.checked = on;
            box.onclick();
        }
    }
}

function CheckChild(areaID, box, rowIndex, updateHeader) {
    var id = EXP_CheckBoxGridViewCountLabels[areaID];
    var label = id ? document.getElementById(id) : null;
    if (label) {
        label.innerHTML = (parseInt(label.innerHTML, 10) || 0) + (box.checked ? 1 : -1);
    }
    if (updateHeader) {
        var gridID = box.name.substring('RowChecker_'.length, box.name.lastIndexOf('_'));
        var header = document.getElementById('RowChecker_' + gridID);
        if (header) {
            var all = true;
            var inputs = document.getElementsByTagName('input');
            for (var i = 0; i < inputs.length; i++) {
                if (inputs[i].type == 'checkbox' && inputs[i].name.indexOf('RowChecker_' + gridID + '_') == 0 && !inputs[i].checked) {
                    all = false;
                }
            }
            header.checked = all;
        }
    }
}
