// Client side of EPExportResultsCtrl: while the export runs, the page posts its hidden refresh trigger
// back (inside the update panel) to ask the worker how far it got; the wait panel's Abort posts the
// cancel trigger back.
var exp_epExportManager = {
    Refresh: function (eventTarget, status) {
        __doPostBack(eventTarget, '');
    },
    AbortExecution: function (eventTarget) {
        __doPostBack(eventTarget, '');
    }
};
