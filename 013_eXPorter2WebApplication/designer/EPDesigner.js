// EP designer page: column ticks of the report tables are sent to the server (HFClickSequence holds
// "table\nindex\n+" or "-" per click, in click order), the icon links follow whether any column is
// ticked, and scroll positions of the panels survive partial postbacks.
function EXP_ReportItem(reportItemDescription) {
    this.reportItemDescription = reportItemDescription;
    this.excludeColumnIndices = [];
    this.sortColumnIndices = [];
    this.subtotalsColumnIndices = [];
    this.groupColumnIndices = [];
    this.relationColumnIndices = [];
    this.ntextColumnIndices = [];
    this.criteriaColumnIndices = [];
}

var exp_requestManager = {
    buttonToClickID: null,
    OnEndRequest: function () {
        var id = exp_requestManager.buttonToClickID;
        exp_requestManager.buttonToClickID = null;
        if (id && document.getElementById(id)) document.getElementById(id).click();
    }
};

var exp_scrollManager = {
    OnScrollHandler: function (divId, hiddenId) {
        var div = document.getElementById(divId), hidden = document.getElementById(hiddenId);
        if (div && hidden) hidden.value = div.scrollTop;
    },
    SetScrollPos: function (divId, hiddenId) {
        var div = document.getElementById(divId), hidden = document.getElementById(hiddenId);
        if (div && hidden && hidden.value != '') div.scrollTop = parseInt(hidden.value, 10) || 0;
    },
    BindSetScrollPosOnEndRequest: function (divId, hiddenId) {
        if (typeof (Sys) == 'undefined' || !Sys.WebForms) return;
        Sys.WebForms.PageRequestManager.getInstance().add_endRequest(function () { exp_scrollManager.SetScrollPos(divId, hiddenId); });
    }
};

var exp_epDesignerMenu = {
    IconLinkSave_Id: null, IconLinkProperties_Id: null, IconLinkPreview_Id: null, IconLinkExport_Id: null,
    DisableControl: function (id) {
        var link = document.getElementById(id);
        if (!link || link.disabled) return;
        link.disabled = true;
        link.setAttribute('data-href', link.getAttribute('href') || '');
        link.removeAttribute('href');
    },
    EnableControl: function (id) {
        var link = document.getElementById(id);
        if (!link || !link.disabled) return;
        link.disabled = false;
        if (link.getAttribute('data-href')) link.setAttribute('href', link.getAttribute('data-href'));
    },
    OnColumnsSelected: function (any) {
        var ids = [this.IconLinkSave_Id, this.IconLinkProperties_Id, this.IconLinkPreview_Id, this.IconLinkExport_Id];
        for (var i = 0; i < ids.length; i++) { if (any) this.EnableControl(ids[i]); else this.DisableControl(ids[i]); }
    }
};

var exp_epDesigner = {
    reportItems: [], isGroupingUsed: false, hasOutputComputedFields: false,
    ButtonCriteria_Id: null, TDReportItems_Id: null, HFClickSequence_Id: null, currentBottomButton_Id: null,

    // A column tick: remembered with its table and row index, then the current bottom tab is
    // clicked, which posts back, applies the ticks and rebinds the bottom grid.
    OnColumnClick: function (box) {
        var table = box;
        while (table && !(table.tagName == 'TABLE' && table.className.indexOf('ReportItem') >= 0)) table = table.parentNode;
        if (!table) return;
        var label = table.getElementsByTagName('span')[0];
        var description = label ? (label.textContent || label.innerText) : '';
        var hidden = document.getElementById(this.HFClickSequence_Id);
        if (hidden) hidden.value += description + '\n' + box.value + '\n' + (box.checked ? '+' : '-') + '\n';
        this.OnSelectionChanged();
        var button = document.getElementById(this.currentBottomButton_Id);
        if (button) button.click();
    },

    OnSelectionChanged: function () {
        var td = document.getElementById(this.TDReportItems_Id), any = false;
        var boxes = td ? td.getElementsByTagName('input') : [];
        for (var i = 0; i < boxes.length; i++) {
            if (boxes[i].type == 'checkbox' && boxes[i].name.indexOf('RowChecker_') == 0 && boxes[i].checked) { any = true; break; }
        }
        exp_epDesignerMenu.OnColumnsSelected(any);
        var criteria = document.getElementById(this.ButtonCriteria_Id);
        if (criteria) criteria.style.visibility = any ? 'visible' : 'hidden';
    },

    OnTableDeleteClick: function (reportItemDescription) {
        return confirm('Remove the table "' + reportItemDescription + '" from the report?');
    },

    AfterReportItemDelete: function () {
        this.OnSelectionChanged();
        var button = document.getElementById(this.currentBottomButton_Id);
        if (button) button.click();
    },

    OfferDescriptionCleanup: function (tableId) {
        alert('The column name holds characters that are not allowed. Use letters, digits, spaces and underscores.');
    }
};

// Column ticks anywhere in the report tables are handled by the designer (the grid's own script
// keeps its header box and counts).
document.addEventListener('click', function (e) {
    var box = e.target;
    if (box && box.tagName == 'INPUT' && box.type == 'checkbox' && box.name && box.name.indexOf('RowChecker_') == 0
        && exp_epDesigner.TDReportItems_Id && document.getElementById(exp_epDesigner.TDReportItems_Id)
        && document.getElementById(exp_epDesigner.TDReportItems_Id).contains(box)) {
        exp_epDesigner.OnColumnClick(box);
    }
}, false);

if (typeof (Sys) != 'undefined' && Sys.WebForms) {
    Sys.Application.add_init(function () { Sys.WebForms.PageRequestManager.getInstance().add_endRequest(exp_requestManager.OnEndRequest); });
}
