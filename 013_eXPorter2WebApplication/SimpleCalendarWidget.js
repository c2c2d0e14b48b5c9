// Date picking for a text box: scwShow(scwID(id), event) opens the browser's own date picker
// and writes the chosen date (yyyy-mm-dd) into the text box; then it runs scwNextAction, if one was set (a function
// made by f.runsAfterSCW(args), which calls f with those arguments), once.
var scwNextAction = null;
Function.prototype.runsAfterSCW = function () { var f = this, a = arguments; return function () { return f.apply(this, a); }; };
function scwID(id) { return document.getElementById(id); }
function scwShow(target, ev) {
  if (!target) return;
  var d = document.createElement('input');
  d.type = 'date';
  d.style.position = 'absolute';
  d.style.left = (ev && ev.pageX || 0) + 'px';
  d.style.top = (ev && ev.pageY || 0) + 'px';
  d.onchange = function () {
    d.onblur = null; // removing the focused picker blurs it, and onblur would remove it first
    target.value = d.value; document.body.removeChild(d);
    var next = scwNextAction; scwNextAction = null; if (next) next();
  };
  d.onblur = function () { if (d.parentNode) document.body.removeChild(d); };
  document.body.appendChild(d);
  d.focus();
  if (d.showPicker) try { d.showPicker(); } catch (e) { }
}
