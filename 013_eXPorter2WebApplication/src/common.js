// Script every master page registers (CommonMaster: eXPorter2WebApplication.common.js): helpers that
// controls and pages of every area call.

// eTextBox's onkeydown: Enter in a text box doesn't submit the form.
function EXP_NoSubmitOnEnter(e) {
  e = e || window.event;
  return (e.keyCode || e.which) != 13;
}

// Posts back through a hidden field (its ValueChanged handler runs): the field gets a new value first.
function EXP_PostBackHiddenField(id) {
  var field = document.getElementById(id);
  if (!field) return;
  field.value = new Date().getTime().toString();
  __doPostBack(field.name, '');
}

// Adds (on) or removes (off) a style class of an element.
function EXP_SetElementStyleClass(element, className, on) {
  if (!element) return;
  var classes = (element.className || '').split(/\s+/).filter(function (c) { return c && c != className; });
  if (on) classes.push(className);
  element.className = classes.join(' ');
}

// Whether a text is a date as the server reads it (CConverting.ParseDateTime: dd/mm/yyyy, also with dashes, a time may
// follow), or one the browser reads, as the date picker's yyyy-mm-dd.
function EXP_IsDate(text) {
  return /^\s*\d{1,2}[\/\-]\d{1,2}[\/\-]\d{4}(\s|$)/.test(text) || !isNaN(Date.parse(text));
}

// Whether a global variable of that name is defined.
function EXP_IsSet(name) {
  return typeof window[name] != 'undefined';
}

// Mono's MicrosoftAjax.js (loaded after this script) takes every WebKit browser for Safari 2, whose script
// loader counts a script that a partial postback loads as loaded when the script calls notifyScriptLoaded;
// the script's load event then reports it again, for no loading task ("Cannot read properties of null
// (reading '_notified')") or for the next script, whose loading then fails. Browsers of today report each
// load by the load event, which the loader waits for when the browser is not taken for Safari.
document.addEventListener('DOMContentLoaded', function () {
  if (window.Sys && Sys.Browser && Sys.Browser.agent === Sys.Browser.Safari) Sys.Browser.agent = Sys.Browser.WebKit = {};
});

// Mono's Page_ClientValidate (WebUIValidation_2.0.js) passes a validator without evaluating it when GetElement finds no
// element for its ControlToValidate, so a CustomValidator without ControlToValidate never ran its client function, which
// .NET calls (with an empty value: the validator checks the form as a whole). GetElement of no id answers the form, so
// such a validator is evaluated; validators with a target are checked as before. A partial postback may set Mono's script
// up again, hence on each load.
function EXP_ValidateWithoutTarget() {
  var getElement = window.GetElement;
  if (!getElement || getElement.exp_noTarget) return;
  window.GetElement = function (id) { return id ? getElement(id) : theForm; };
  window.GetElement.exp_noTarget = true;
}
document.addEventListener('DOMContentLoaded', function () {
  EXP_ValidateWithoutTarget();
  if (window.Sys && Sys.Application) Sys.Application.add_load(EXP_ValidateWithoutTarget);
});

if (window.Sys && Sys.Application) Sys.Application.notifyScriptLoaded();
