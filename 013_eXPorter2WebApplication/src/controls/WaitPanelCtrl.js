// Client side of WaitPanelCtrl: the dots after the "exporting" text grow once a second, up to three.
var exp_waitPanel = {
  WaitPanelProgress: function (spanDotsId) {
    var span = document.getElementById(spanDotsId);
    if (span) span.innerHTML = span.innerHTML.length >= 3 ? '' : span.innerHTML + '.';
  }
};
