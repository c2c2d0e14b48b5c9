// Script every master page registers (CommonMaster: eXPorter2WebApplication.MultipleRequests.js): an
// asynchronous postback started while another is running waits for it instead of cancelling it, as the
// page request manager would; queued postbacks run one after another. Set up once the page's scripts ran
// (this one comes before MicrosoftAjax.js).
document.addEventListener('DOMContentLoaded', function () {
  if (!window.Sys || !Sys.WebForms || !Sys.WebForms.PageRequestManager) return;
  var prm = Sys.WebForms.PageRequestManager.getInstance();
  var queue = [];
  prm.add_initializeRequest(function (sender, args) {
    if (prm.get_isInAsyncPostBack()) {
      args.set_cancel(true);
      var target = args.get_postBackElement();
      var form = document.forms[0];
      queue.push({ target: form.__EVENTTARGET ? form.__EVENTTARGET.value : '', argument: form.__EVENTARGUMENT ? form.__EVENTARGUMENT.value : '', element: target });
    }
  });
  prm.add_endRequest(function () {
    if (queue.length == 0) return;
    var next = queue.shift();
    if (next.target) __doPostBack(next.target, next.argument);
    else if (next.element && next.element.click) next.element.click();
  });
});

if (window.Sys && Sys.Application) Sys.Application.notifyScriptLoaded();
