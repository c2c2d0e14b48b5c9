// DSN login page: the client IDs come from DSNLoginCtrl.OnPreRender, which then calls OnLoad.
var exp_DSNLogin = {
  LabelErrorMessage_Id: null, TextBoxUserName_Id: null, TextBoxPassword_Id: null,
  OnLoad: function () { },
  // Shows or hides the error that an earlier step left (it starts hidden).
  ToggleError: function () {
    var l = document.getElementById(exp_DSNLogin.LabelErrorMessage_Id);
    if (l) l.style.visibility = l.style.visibility == 'hidden' ? 'visible' : 'hidden';
    return false;
  }
};
