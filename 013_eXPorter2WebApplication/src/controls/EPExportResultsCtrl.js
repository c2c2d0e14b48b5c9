// Export results control: while the export runs, its refresh trigger is posted back every half second
// (the server schedules each next poll) and the wait panel shows the worker's status.
var exp_epExportManager = {
    Refresh: function (triggerUniqueId, status) {
        var dots = document.querySelector ? document.querySelector('[id$="spanDots"]') : null;
        if (dots && status) dots.title = status;
        __doPostBack(triggerUniqueId, '');
    }
};
