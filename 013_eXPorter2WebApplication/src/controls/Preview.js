// Preview control: the preview runs on the server in a worker; its refresh trigger is posted back until
// the result comes, Abort posts the cancel trigger, and "wrap text" lets the preview table's cells wrap.
var exp_previewManager = {
    canRefresh: false, divPreviewTable_Id: null,
    Refresh: function (triggerUniqueId, status) {
        if (!this.canRefresh) return;
        var dots = document.querySelector ? document.querySelector('[id$="spanDots"]') : null;
        if (dots && status) dots.title = status;
        __doPostBack(triggerUniqueId, '');
    },
    AbortExecution: function (cancelUniqueId, showProgress) {
        this.canRefresh = false;
        if (showProgress && window.exp_artificialFlanManager) exp_artificialFlanManager.ShowHideProgress(true);
        __doPostBack(cancelUniqueId, '');
    },
    WrapText: function (on) {
        var div = document.getElementById(this.divPreviewTable_Id);
        var cells = div ? div.getElementsByTagName('td') : [];
        for (var i = 0; i < cells.length; i++) cells[i].style.whiteSpace = on ? 'normal' : 'nowrap';
    }
};
