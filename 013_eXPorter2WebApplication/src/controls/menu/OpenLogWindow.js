// Script the LP menus register (eXPorter2WebApplication.controls.menu.OpenLogWindow.js): their Main Log and
// Detailed Log links open the log in a window of its own ("viewlog.aspx?…", which the application's
// BeginRequest sends on to DownloadFile.aspx).
var exp_lpLog = {
  OpenLogWindow: function (url) {
    var w = window.open(url, 'exp_lpLog', 'width=900,height=600,resizable=yes,scrollbars=yes');
    if (w) w.focus();
  }
};

if (window.Sys && Sys.Application) Sys.Application.notifyScriptLoaded();
