// Maintain schedules (controls/MaintainSchedulesCtrl.ascx): a date box is used only while its check box is ticked;
// each date is kept as dd/mm/yyyy in its hidden field, which the LP picker passes on. The control sets the ids.
var exp_maintainSchedulesManager = {
  el: function (id) { return document.getElementById(id); },

  // dd/mm/yyyy, or yyyy-mm-dd as the date picker writes it, to dd/mm/yyyy; null when it is neither
  Normalize: function (text) {
    var m = /^\s*(\d{4})-(\d{1,2})-(\d{1,2})\s*$/.exec(text || '');
    if (m) return ('0' + m[3]).slice(-2) + '/' + ('0' + m[2]).slice(-2) + '/' + m[1];
    m = /^\s*(\d{1,2})[\/\-](\d{1,2})[\/\-](\d{4})\s*$/.exec(text || '');
    if (m) return ('0' + m[1]).slice(-2) + '/' + ('0' + m[2]).slice(-2) + '/' + m[3];
    return null;
  },

  Sync: function (textId, hiddenId) {
    var t = this.el(textId), d = this.Normalize(t.value);
    if (d) t.value = d;
    this.el(hiddenId).value = t.value;
  },

  OnCheckBoxClick: function () {
    var s = this.el(this.CheckBoxStartDate_Id).checked, e = this.el(this.CheckBoxEndDate_Id).checked;
    this.el(this.TextBoxStartDate_Id).disabled = !s;
    this.el(this.ImagePickDateStart_Id).style.visibility = s ? '' : 'hidden';
    if (s && !this.el(this.TextBoxStartDate_Id).value) this.el(this.TextBoxStartDate_Id).value = this.CurrentDate;
    this.el(this.TextBoxEndDate_Id).disabled = !e;
    this.el(this.ImagePickDateEnd_Id).style.visibility = e ? '' : 'hidden';
    if (e && !this.el(this.TextBoxEndDate_Id).value) this.el(this.TextBoxEndDate_Id).value = this.CurrentDate;
    this.OnStartCalClose();
    this.OnEndCalClose();
  },

  OnStartCalClose: function () { exp_maintainSchedulesManager.Sync(exp_maintainSchedulesManager.TextBoxStartDate_Id, exp_maintainSchedulesManager.HiddenFieldStartDate_Id); },
  OnEndCalClose: function () { exp_maintainSchedulesManager.Sync(exp_maintainSchedulesManager.TextBoxEndDate_Id, exp_maintainSchedulesManager.HiddenFieldEndDate_Id); },

  ValidateStart: function (source, args) {
    var m = exp_maintainSchedulesManager;
    args.IsValid = !m.el(m.CheckBoxStartDate_Id).checked || m.Normalize(m.el(m.TextBoxStartDate_Id).value) != null;
  },
  ValidateEnd: function (source, args) {
    var m = exp_maintainSchedulesManager;
    args.IsValid = !m.el(m.CheckBoxEndDate_Id).checked || m.Normalize(m.el(m.TextBoxEndDate_Id).value) != null;
  },

  OnLoad: function () { this.OnCheckBoxClick(); }
};
