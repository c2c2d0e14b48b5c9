// Client side of the LP designer's pages: each object below is named and filled (element ids,
// defaults) by the server code of the page or control that uses it.
function exp_el(id) { return id ? document.getElementById(id) : null; }
function exp_enable(ids, on) {
  for (var i = 0; i < ids.length; i++) { var e = exp_el(ids[i]); if (e) e.disabled = !on; }
}
function exp_copyOnChange(fromId, toId) {
  var f = exp_el(fromId), t = exp_el(toId);
  if (!f || !t) return;
  var copy = function () { t.value = f.value; };
  f.onchange = copy; f.onkeyup = copy;
}
// A step's list left at its empty first entry "(select)", or not filled yet, is no choice.
function exp_validateChosen(source, args) { args.IsValid = args.Value != ''; }

// Add step page: the index of the tab shown goes into the hidden field the server reads.
var exp_addLPStepManager = {
  HiddenFieldTabIndex_Id: null,
  SetCurrentTabIndex: function (index) { var f = exp_el(this.HiddenFieldTabIndex_Id); if (f) f.value = index; },
  // Add: the macro step's own checks (its validation group) run when it is the tab added from; the
  // form's submit then stops on a failed one.
  Validate: function () {
    var f = exp_el(this.HiddenFieldTabIndex_Id);
    if (f && f.value == '1') Page_ClientValidate(exp_addLPStep_MacrosManager.ValidationGroup);
  }
};
var exp_addLPStep_MacrosManager = { ValidationGroup: null, vce_IdArray: [] };
// Edit step page: the tab of the step's kind is the one shown.
var exp_editLPStepManager = {
  TabContainer1_Id: null, ValidationGroup: null, RequiredFieldValidatorStepName_Id: null, RegularExpressionValidatorStepName_Id: null,
  SetTabIndex: function (index) { if (window.acts && this.TabContainer1_Id) acts.tab(this.TabContainer1_Id, index); },
  // OK: the button's own checks (the step name) and then a macro step's (the group its control names
  // when shown); the form's submit then stops on a failed one. The button's own call, which would
  // check the step name again and so reset the result, is skipped by the true returned.
  Validate: function () {
    var g = exp_addLPStep_MacrosManager.ValidationGroup;
    if (Page_ClientValidate(this.ValidationGroup) && g) Page_ClientValidate(g);
    return true;
  }
};
document.addEventListener('click', function (e) {
  var t = e.target;
  if (t && t.tagName == 'SPAN' && t.getAttribute('data-tab') != null) exp_addLPStepManager.SetCurrentTabIndex(t.getAttribute('data-tab'));
});

// Copy step: an existing server path or a new one; own credentials only when default impersonation is off.
var exp_lpStepParamsCopy = {
  OnRadioChange: function () {
    var existing = exp_el(this.rbExistingPath_Id);
    var on = existing && existing.checked;
    exp_enable([this.ddlExistingPath_Id], on);
    exp_enable([this.TextBoxDestination_Id, this.CheckBoxAddServerAddress_Id], !on);
    var self = this;
    var radios = document.getElementsByName(existing ? existing.name : '');
    for (var i = 0; i < radios.length; i++) radios[i].onclick = function () { self.OnRadioChange(); };
  },
  OnChkUseDefaultImpersonationClick: function () {
    var c = exp_el(this.chkUseDefaultImpersonation_Id);
    if (!c) return;
    exp_enable([this.TextBoxUserName_Id, this.TextBoxPassword_Id], !c.checked);
    var self = this;
    c.onclick = function () { self.OnChkUseDefaultImpersonationClick(); };
  },
  // The step's validators: the folder list or the folder box, whichever is chosen; the user name
  // only without the application's account.
  ValidatePathIndex: function (source, args) {
    var e = exp_el(exp_lpStepParamsCopy.rbExistingPath_Id);
    args.IsValid = !(e && e.checked) || args.Value != '';
  },
  ValidatePath: function (source, args) {
    var e = exp_el(exp_lpStepParamsCopy.rbExistingPath_Id);
    args.IsValid = (e && e.checked) || args.Value.replace(/\s/g, '').length > 0;
  },
  ValidateUserName: function (source, args) {
    var c = exp_el(exp_lpStepParamsCopy.chkUseDefaultImpersonation_Id);
    args.IsValid = (c && c.checked) || args.Value.replace(/\s/g, '').length > 0;
  }
};

// FTP steps: user name and password only without anonymous access.
function exp_ftpStep() {
  return {
    OnChkAnonymousAccessClick: function () {
      var c = exp_el(this.chkAnonymousAccess_Id);
      if (!c) return;
      exp_enable([this.TextBoxUserName_Id, this.TextBoxPassword_Id], !c.checked);
      var self = this;
      c.onclick = function () { self.OnChkAnonymousAccessClick(); };
    },
    ValidateUserName: function (source, args) {
      var c = exp_el(this.chkAnonymousAccess_Id);
      args.IsValid = (c && c.checked) || args.Value.replace(/\s/g, '').length > 0;
    }
  };
}
var exp_lpStepParamsFtpFile = exp_ftpStep();
var exp_lpStepParamsDownloadFtpFile = exp_ftpStep();

// Email step: the global settings fill the SMTP fields; user name and password reach the server
// through hidden fields.
var exp_lpStepParamsEmail = {
  vca_arr: [],
  OnLoad: function () {
    var self = this;
    exp_copyOnChange(this.TextBoxSMTPUserName_Id, this.HiddenFieldUsername_Id);
    exp_copyOnChange(this.TextBoxSMTPPassword_Id, this.HiddenFieldPassword_Id);
    var d = exp_el(this.chkDefault_Id), c = exp_el(this.CheckBoxChangeSMTPSettings_Id);
    var apply = function () {
      var def = d && d.checked;
      if (def) {
        var set = function (id, v) { var e = exp_el(id); if (e) e.value = v; };
        set(self.TextBoxFrom_Id, self.defFromAddress || '');
        set(self.TextBoxSMTP_Id, self.defSmtpAddress || '');
        set(self.TextBoxSMTPPort_Id, self.defSmtpPort || '');
        var s = exp_el(self.chkSSL_Id); if (s) s.checked = !!self.defSSL;
      }
      exp_enable([self.TextBoxFrom_Id, self.TextBoxSMTP_Id, self.TextBoxSMTPPort_Id, self.chkSSL_Id, self.CheckBoxChangeSMTPSettings_Id], !def);
      exp_enable([self.TextBoxSMTPUserName_Id, self.TextBoxSMTPPassword_Id], !def && c && c.checked);
    };
    if (d) d.onclick = apply;
    if (c) c.onclick = apply;
    apply();
  },
  // The step's validators: sender and SMTP fields count only without the global settings, the user
  // name only when the SMTP server needs one.
  OwnSettings: function () { var d = exp_el(this.chkDefault_Id); return !(d && d.checked); },
  ValidateSettingsField: function (source, args) {
    args.IsValid = !exp_lpStepParamsEmail.OwnSettings() || args.Value.replace(/\s/g, '').length > 0;
  },
  ValidateFromAddress: function (source, args) {
    args.IsValid = !exp_lpStepParamsEmail.OwnSettings() || /^[^@]*@[^@]*$/.test(args.Value);
  },
  ValidateUserName: function (source, args) {
    var c = exp_el(exp_lpStepParamsEmail.CheckBoxChangeSMTPSettings_Id);
    args.IsValid = !exp_lpStepParamsEmail.OwnSettings() || !(c && c.checked) || args.Value.replace(/\s/g, '').length > 0;
  },
  ValidateToAddress: function (source, args) { args.IsValid = args.Value.replace(/\s/g, '').length > 0; }
};

// SMS step: as the email step, plus the optional data range of a workbook.
var exp_lpStepParamsSMS = {
  vca_arr: [],
  OnLoad: function () {
    var self = this;
    exp_copyOnChange(this.TextBoxPassword_Id, this.HiddenFieldPassword_Id);
    exp_copyOnChange(this.TextBoxSMTPUserName_Id, this.HiddenFieldSMTPUsername_Id);
    exp_copyOnChange(this.TextBoxSMTPPassword_Id, this.HiddenFieldSMTPPassword_Id);
    var d = exp_el(this.chkDefault_Id), c = exp_el(this.chkChangeSMTPSettings_Id), data = exp_el(this.chkSendData_Id);
    var apply = function () {
      var def = d && d.checked;
      if (def) {
        var set = function (id, v) { var e = exp_el(id); if (e) e.value = v; };
        set(self.TextBoxFrom_Id, self.defFromAddress || '');
        set(self.TextBoxTo_Id, self.defToAddress || '');
        set(self.TextBoxSMTP_Id, self.defSmtpAddress || '');
        set(self.TextBoxSMTPPort_Id, self.defSmtpPort || '');
        var s = exp_el(self.chkSSL_Id); if (s) s.checked = !!self.defSSL;
      }
      exp_enable([self.TextBoxFrom_Id, self.TextBoxTo_Id, self.TextBoxSMTP_Id, self.TextBoxSMTPPort_Id, self.chkSSL_Id, self.chkChangeSMTPSettings_Id], !def);
      exp_enable([self.TextBoxSMTPUserName_Id, self.TextBoxSMTPPassword_Id], !def && c && c.checked);
      exp_enable([self.TextBoxWorkbook_Id, self.ButtonBrowse_Id, self.ddlSheet_Id, self.ddlRangeFromColumn_Id, self.ddlRangeFromRow_Id, self.ddlRangeToColumn_Id, self.ddlRangeToRow_Id], data && data.checked);
    };
    if (d) d.onclick = apply;
    if (c) c.onclick = apply;
    if (data) data.onclick = apply;
    apply();
  },
  // The step's validators: as the email step's; the workbook and its range count only when data is sent.
  OwnSettings: function () { var d = exp_el(this.chkDefault_Id); return !(d && d.checked); },
  ValidateSettingsField: function (source, args) {
    args.IsValid = !exp_lpStepParamsSMS.OwnSettings() || args.Value.replace(/\s/g, '').length > 0;
  },
  ValidateFromAddress: function (source, args) {
    args.IsValid = !exp_lpStepParamsSMS.OwnSettings() || /^[^@]*@[^@]*$/.test(args.Value);
  },
  ValidateUserName: function (source, args) {
    var c = exp_el(exp_lpStepParamsSMS.chkChangeSMTPSettings_Id);
    args.IsValid = !exp_lpStepParamsSMS.OwnSettings() || !(c && c.checked) || args.Value.replace(/\s/g, '').length > 0;
  },
  ValidateDataField: function (source, args) {
    var c = exp_el(exp_lpStepParamsSMS.chkSendData_Id);
    args.IsValid = !(c && c.checked) || args.Value.replace(/\s/g, '').length > 0;
  }
};

// LP types: a type name box selects its text when it gets the focus.
var exp_lpTypes = {
  SetSelected: function (textBox) { if (textBox && textBox.select) textBox.select(); }
};

// Running an LP: the page polls the server (RefreshTrigger) and shows each step as it ends.
var exp_runningLP = {
  RefreshTrigger_Id: null, CancelTrigger_Id: null, spanDots_Id: null, divSteps_Id: null, spanPercent_Id: null, processingDiv_Id: null,
  Refresh: function () {
    var d = exp_el(this.spanDots_Id);
    if (d) d.innerHTML = d.innerHTML.length >= 5 ? '.' : d.innerHTML + '.';
    var b = exp_el(this.RefreshTrigger_Id);
    if (b) b.click();
  },
  AddLine: function (text) {
    var div = exp_el(this.divSteps_Id);
    if (!div) return;
    var line = document.createElement('div');
    line.appendChild(document.createTextNode(text));
    div.appendChild(line);
  },
  UpdatePercent: function (percent) {
    var s = exp_el(this.spanPercent_Id);
    if (s) s.innerHTML = percent == null ? '' : percent + '%';
  }
};
