// A password box that never sends the stored password to the browser (controls/SafePassword.ascx): the box shows a
// random stand-in kept in the hidden field beside it, and the server takes any other value as a new password.
// EXP_MyDataBindSafePassword(scopeId) writes that value into the box within the scope element scopeId.
function EXP_MyDataBindSafePassword(scopeId) {
  var scope = document.getElementById(scopeId);
  if (!scope) return;
  var box = scope.getElementsByTagName("input")[0];
  var hidden = document.getElementById(scopeId.replace(/lblScope$/, "hfPasswordOrRandom"));
  if (box && hidden) box.value = hidden.value;
}
