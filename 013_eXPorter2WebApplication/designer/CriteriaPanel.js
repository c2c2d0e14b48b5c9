// Criteria panel: a tab's contents are loaded by posting its (hidden) trigger button when the tab is
// shown; Preview opens the preview popup and posts the preview trigger.
var exp_criteriaPanel_TabManager = {
    lastActiveTabIndex: 0,
    SetLastActiveTabIndex: function (i) { this.lastActiveTabIndex = i; },
    Panels: function () { return [this.PanelColumns_Id, this.PanelCriteria_Id, this.PanelSortBy_Id, this.PanelGroupBy_Id]; },
    Triggers: function () { return [this.TabColumnsTrigger_UniqueId, this.TabCriteriaTrigger_UniqueId, this.TabSortByTrigger_UniqueId, this.TabGroupByTrigger_UniqueId]; },
    HideOtherTabContents: function (index) {
        var panels = this.Panels();
        for (var i = 0; i < panels.length; i++) {
            var p = document.getElementById(panels[i]);
            if (p) p.style.visibility = (i == index) ? 'visible' : 'hidden';
        }
    },
    OnTabClick: function (index) {
        if (index == this.lastActiveTabIndex) return;
        this.HideOtherTabContents(index);
        this.lastActiveTabIndex = index;
        __doPostBack(this.Triggers()[index], '');
    },
    Preview: function () {
        var contents = document.getElementById(this.PanelPreviewContents_Id);
        if (contents) contents.style.visibility = 'visible';
        __doPostBack(this.PreviewTrigger_UniqueId, '');
    }
};

// The tab headers of the tab container carry data-tab (their index).
document.addEventListener('click', function (e) {
    var t = e.target;
    if (t && t.getAttribute && t.getAttribute('data-tab') != null && t.tagName == 'SPAN') {
        exp_criteriaPanel_TabManager.OnTabClick(parseInt(t.getAttribute('data-tab'), 10));
    }
}, false);
