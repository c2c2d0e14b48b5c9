// Client side of the user process page (lpDesigner/EditProcessCtrl.ascx): the DLL or EXE fields follow the chosen
// process type, and the class and function of a DLL are asked for only when the type is DLL.
var exp_editProcessManager = {
  PanelDll_Id: null,
  PanelExe_Id: null,
  ddlProcessType_Id: null,
  IsDll: function () {
    var ddl = document.getElementById(this.ddlProcessType_Id);
    return !ddl || ddl.selectedIndex == 0;
  },
  OnProcessTypeChange: function () {
    var dll = this.IsDll(), pDll = document.getElementById(this.PanelDll_Id), pExe = document.getElementById(this.PanelExe_Id);
    if (pDll) pDll.style.display = dll ? '' : 'none';
    if (pExe) pExe.style.display = dll ? 'none' : '';
  },
  ValidateDllField: function (source, args) {
    args.IsValid = !exp_editProcessManager.IsDll() || args.Value.replace(/\s/g, '').length > 0;
  }
};
