// Client side of SMSConfigurationCtrl: the SMTP credential fields follow their check box, and the
// test button asks for the telephone number the test SMS goes to.
var exp_smsManager = {
  OnSMTPCheckChange: function () {
    var chk = document.getElementById(this.CheckBoxChangeSMTPSettings_Id);
    if (!chk) return;
    document.getElementById(this.TextBoxSMTPUserName_Id).disabled = !chk.checked;
    document.getElementById(this.TextBoxSMTPPassword_Id).disabled = !chk.checked;
  },
  ValidateUserName: function (source, args) {
    var chk = document.getElementById(exp_smsManager.CheckBoxChangeSMTPSettings_Id);
    args.IsValid = !chk.checked || document.getElementById(exp_smsManager.TextBoxSMTPUserName_Id).value.replace(/\s/g, '').length > 0;
  },
  AskTelNumber: function () {
    var tel = window.prompt('Telephone number for the test SMS:', '');
    if (tel === null || tel.replace(/\s/g, '').length == 0) return false;
    document.getElementById(this.HiddenFieldTelNumber_Id).value = tel;
    return true;
  }
};
if (window.Sys && Sys.Application) Sys.Application.notifyScriptLoaded();
