// Client side of the user-process step of an LP or dashboard import (admin/ImportUserProcessCtrl.ascx): per row the
// chosen action (create under a new name, replace, use existing) enables its input and its validators, and the chosen
// process of a list is kept in the row's hidden field, which the server reads.
var exp_processImportManager = {
  allProcesses: [],
  Reset: function () {
    var m = exp_processImportManager;
    m.rbCreate_IdArray = []; m.textBoxCreate_IdArray = []; m.rbReplace_IdArray = []; m.ddlReplace_IdArray = [];
    m.rbUseExisting_IdArray = []; m.ddlUseExisting_IdArray = []; m.vceCreate_IdArray = []; m.vceCreate2_IdArray = [];
    m.vceReplace_IdArray = []; m.vceUseExisting_IdArray = []; m.hfReplace_IdArray = []; m.hfUseExisting_IdArray = [];
  },
  el: function (id) { return id ? document.getElementById(id) : null; },
  // Enables the control and the validators that check it (Mono's validation script has no ValidatorEnable: it skips
  // a validator whose _enabled is false, which its ValidatorOnLoad, run after this page's OnLoad, sets from enabled).
  Enable: function (id, on) {
    var c = this.el(id);
    if (!c) return;
    c.disabled = !on;
    if (window.Page_Validators)
      for (var i = 0; i < Page_Validators.length; i++)
        if (Page_Validators[i].controltovalidate == id) {
          if (window.ValidatorEnable) ValidatorEnable(Page_Validators[i], on);
          else { Page_Validators[i]._enabled = on; Page_Validators[i].enabled = on ? 'True' : 'False'; }
        }
  },
  Update: function (i) {
    var rbCreate = this.el(this.rbCreate_IdArray[i]), rbReplace = this.el(this.rbReplace_IdArray[i]), rbUse = this.el(this.rbUseExisting_IdArray[i]);
    var create = !rbCreate || rbCreate.checked;
    this.Enable(this.textBoxCreate_IdArray[i], create);
    this.Enable(this.ddlReplace_IdArray[i], !create && !!rbReplace && rbReplace.checked);
    this.Enable(this.ddlUseExisting_IdArray[i], !create && !!rbUse && rbUse.checked);
  },
  OnLoad: function () {
    if (!this.rbCreate_IdArray) return;
    for (var i = 0; i < this.rbCreate_IdArray.length; i++) this.Update(i);
  },
  OnRBCreateClick: function (i) { this.Update(i); },
  OnRBReplaceClick: function (i) { this.Update(i); },
  OnRBUseExistingClick: function (i) { this.Update(i); },
  OnDDLReplaceChange: function (i) { this.el(this.hfReplace_IdArray[i]).value = this.el(this.ddlReplace_IdArray[i]).value; },
  OnDDLUseExistingChange: function (i) { this.el(this.hfUseExisting_IdArray[i]).value = this.el(this.ddlUseExisting_IdArray[i]).value; },
  // A new process may not take the name of an existing one.
  ValidateNewName: function (source, args) {
    var name = args.Value.replace(/^\s+|\s+$/g, '').toLowerCase();
    args.IsValid = !exp_processImportManager.allProcesses.some(function (n) { return n.toLowerCase() == name; });
  }
};
exp_processImportManager.Reset();
