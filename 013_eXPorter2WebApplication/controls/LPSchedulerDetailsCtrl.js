// Schedule details (controls/LPSchedulerDetailsCtrl.ascx): shows the panel of the chosen kind of schedule, enables
// the repeat fields, copies the visible dates into the hidden fields the server reads, and checks the form before it
// is posted. The control sets the element ids (…_Id) at startup.
var exp_lpSchedulerDetailsManager = {
  el: function (id) { return document.getElementById(id); },

  kinds: ['D', 'W', 'M', 'O'],
  panels: function () { return [this.PanelDaily_Id, this.PanelWeekly_Id, this.PanelMonthly_Id, this.PanelOneTimeOnly_Id]; },
  taskIndex: function () { return this.el(this.ddlTask_Id).selectedIndex; },

  OnTaskChange: function () {
    var panels = this.panels(), idx = this.taskIndex();
    for (var i = 0; i < panels.length; i++)
      this.el(panels[i]).style.display = (i == idx) ? '' : 'none';
  },

  OnChkRepeatClick: function () {
    var repeat = this.el(this.chkRepeat_Id).checked, forever = this.el(this.chkRepeatForever_Id).checked;
    this.el(this.txtRepeatTaskEvery_Id).disabled = !repeat;
    this.el(this.ddlRepeatTaskEveryUnit_Id).disabled = !repeat;
    this.el(this.chkRepeatForever_Id).disabled = !repeat;
    this.el(this.txtRepeatForADurationOf_Id).disabled = !repeat || forever;
    this.el(this.ddlRepeatForADurationOfUnit_Id).disabled = !repeat || forever;
  },

  // dd/mm/yyyy, or yyyy-mm-dd as the browser's date picker writes it, to dd/MM/yyyy; anything else is left as typed
  NormalizeDate: function (text) {
    var m = /^\s*(\d{4})-(\d{1,2})-(\d{1,2})\s*$/.exec(text);
    if (m) return ('0' + m[3]).slice(-2) + '/' + ('0' + m[2]).slice(-2) + '/' + m[1];
    m = /^\s*(\d{1,2})[\/\-](\d{1,2})[\/\-](\d{4})\s*$/.exec(text);
    if (m) return ('0' + m[1]).slice(-2) + '/' + ('0' + m[2]).slice(-2) + '/' + m[3];
    return text;
  },

  OnSaveClick: function () {
    var pairs = [['TextBoxDStartDate_Id', 'HiddenFieldDStartDate_Id'], ['TextBoxDEndDate_Id', 'HiddenFieldDEndDate_Id'],
      ['TextBoxWStartDate_Id', 'HiddenFieldWStartDate_Id'], ['TextBoxWEndDate_Id', 'HiddenFieldWEndDate_Id'],
      ['TextBoxMStartDate_Id', 'HiddenFieldMStartDate_Id'], ['TextBoxMEndDate_Id', 'HiddenFieldMEndDate_Id'],
      ['TextBoxOStartDate_Id', 'HiddenFieldOStartDate_Id']];
    for (var i = 0; i < pairs.length; i++) {
      var t = this.el(this[pairs[i][0]]), h = this.el(this[pairs[i][1]]);
      t.value = this.NormalizeDate(t.value);
      h.value = t.value;
    }
    return true;
  },

  ParseDate: function (text) {
    var m = /^(\d{2})\/(\d{2})\/(\d{4})$/.exec(this.NormalizeDate(text || '')), d = m ? new Date(+m[3], +m[2] - 1, +m[1]) : null;
    return d && d.getMonth() == +m[2] - 1 ? d : null;
  },

  // the start date with the chosen time: the hour list starts at 12, so its index is the hour (PM adds 12)
  StartOf: function (k) {
    var d = this.ParseDate(this.el(this['TextBox' + k + 'StartDate_Id']).value);
    if (!d) return null;
    var h = this.el(this['ddl' + k + 'Hours_Id']).selectedIndex + (this.el(this['ddl' + k + 'AMPM_Id']).selectedIndex == 1 ? 12 : 0);
    d.setHours(h, +this.el(this['ddl' + k + 'Min_Id']).value, 0, 0);
    return d;
  },
  EndOf: function (k) { return this.ParseDate(this.el(this['TextBox' + k + 'EndDate_Id']).value); },

  CheckEnd: function (idx, args) {
    if (this.taskIndex() != idx) return;
    var k = this.kinds[idx], s = this.StartOf(k), e = this.EndOf(k);
    args.IsValid = s != null && e != null && e > s;
  },
  CheckStart: function (idx, args) {
    if (this.taskIndex() != idx) return;
    var s = this.StartOf(this.kinds[idx]);
    args.IsValid = s != null && s > new Date();
  },
  ChosenDays: function () {
    var ids = ['chkSunday_Id', 'chkMonday_Id', 'chkTuesday_Id', 'chkWednesday_Id', 'chkThursday_Id', 'chkFriday_Id', 'chkSaturday_Id'], days = [];
    for (var i = 0; i < ids.length; i++) days.push(this.el(this[ids[i]]).checked);
    return days;
  },

  ValidateDay: function (source, args) { exp_lpSchedulerDetailsManager.CheckEnd(0, args); },
  ValidateDay3: function (source, args) { exp_lpSchedulerDetailsManager.CheckStart(0, args); },
  ValidateWeek: function (source, args) { exp_lpSchedulerDetailsManager.CheckEnd(1, args); },
  ValidateWeek3: function (source, args) { exp_lpSchedulerDetailsManager.CheckStart(1, args); },
  ValidateWeek4: function (source, args) {
    var m = exp_lpSchedulerDetailsManager;
    if (m.taskIndex() == 1) args.IsValid = m.ChosenDays().indexOf(true) >= 0;
  },
  // a span of less than a week must hold one of the chosen days (as the server checks)
  ValidateWeek2: function (source, args) {
    var m = exp_lpSchedulerDetailsManager;
    if (m.taskIndex() != 1) return;
    var s = m.StartOf('W'), e = m.EndOf('W'), days = m.ChosenDays();
    if (!s || !e) return;
    var span = Math.ceil((e - s) / 86400000);
    if (span >= 7) return;
    for (var i = 0; i <= span; i++) {
      var d = new Date(s.getTime()); d.setDate(d.getDate() + i);
      if (days[d.getDay()]) return;
    }
    args.IsValid = false;
  },
  ValidateMonth: function (source, args) { exp_lpSchedulerDetailsManager.CheckEnd(2, args); },
  ValidateMonth3: function (source, args) { exp_lpSchedulerDetailsManager.CheckStart(2, args); },
  // a span of less than 31 days must hold the chosen day of the month
  ValidateMonth2: function (source, args) {
    var m = exp_lpSchedulerDetailsManager;
    if (m.taskIndex() != 2) return;
    // the control gives no id of the day list, which is named as the hour list is
    var s = m.StartOf('M'), e = m.EndOf('M'), day = m.el(m.ddlMHours_Id.replace(/ddlMHours$/, 'ddlMonthDate')).selectedIndex + 1;
    if (!s || !e) return;
    var span = Math.ceil((e - s) / 86400000);
    if (span >= 31) return;
    for (var i = 0; i <= span; i++) {
      var d = new Date(s.getTime()); d.setDate(d.getDate() + i);
      if (d.getDate() == day) return;
    }
    args.IsValid = false;
  },
  ValidateOneTime3: function (source, args) { exp_lpSchedulerDetailsManager.CheckStart(3, args); }
};
