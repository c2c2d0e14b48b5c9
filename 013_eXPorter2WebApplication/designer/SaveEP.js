// Save EP page: each export type's tab is switched on by its check box (its fields follow it), the
// validators of a tab check only while the tab is switched on, the current tab goes to the server in
// HiddenFieldTabIndex and the SQL Server tab is loaded by posting its trigger.
function EXP_SaveEP_El(id) { return id ? document.getElementById(id) : null; }
function EXP_SaveEP_On(id) { var e = EXP_SaveEP_El(id); return !!(e && e.checked); }
function EXP_SaveEP_Val(id) { var e = EXP_SaveEP_El(id); return e ? e.value.replace(/^\s+|\s+$/g, '') : ''; }
function EXP_SaveEP_Enable(ids, on) {
    // radio buttons stay enabled: a disabled group posts no value, which Mono's event validation refuses
    for (var i = 0; i < ids.length; i++) { var e = EXP_SaveEP_El(ids[i]); if (e && e.type != 'radio') e.disabled = !on; }
}
function EXP_SaveEP_Manager(checkBoxKey, fieldKeys) {
    this.vce_IdArray = [];
    this.OnLoad = function () {
        var ids = [];
        for (var i = 0; i < fieldKeys.length; i++) ids.push(this[fieldKeys[i]]);
        EXP_SaveEP_Enable(ids, EXP_SaveEP_On(this[checkBoxKey]));
    };
    this.Required = function (key, args) { args.IsValid = !EXP_SaveEP_On(this[checkBoxKey]) || EXP_SaveEP_Val(this[key]) != ''; };
}
var exp_saveEP_ExcelManager = new EXP_SaveEP_Manager('CheckBoxExcel_Id', ['ButtonBrowseFolder_Id', 'ButtonBrowseFile_Id', 'TextBoxExcelDestFolder_Id',
    'TextBoxExcelWorkbookName_Id', 'TextBoxExcelSheetName_Id', 'TextBoxCell_Id', 'rbExcelReplace1_Id', 'rbExcelReplace2_Id', 'rbExcelReplace3_Id',
    'rbExcelReplace4_Id', 'TextBoxExcelNumOfRecs_Id', 'CheckBoxExcelSuppress_Id', 'CheckBoxAllowMacros_Id', 'CheckBoxUseStyles_Id',
    'CheckBoxClearFormatting_Id', 'CheckBoxNoDataUpdating_Id']);
exp_saveEP_ExcelManager.ValidateWorkbook = function (s, a) { exp_saveEP_ExcelManager.Required('TextBoxExcelWorkbookName_Id', a); };
exp_saveEP_ExcelManager.ValidateSheet = function (s, a) { exp_saveEP_ExcelManager.Required('TextBoxExcelSheetName_Id', a); };
exp_saveEP_ExcelManager.ValidateCell = function (s, a) {
    var m = exp_saveEP_ExcelManager;
    a.IsValid = !EXP_SaveEP_On(m.CheckBoxExcel_Id) || /^[A-Za-z]+[1-9][0-9]*$/.test(EXP_SaveEP_Val(m.TextBoxCell_Id));
};
exp_saveEP_ExcelManager.ValidateNumOfRecs = function (s, a) {
    var m = exp_saveEP_ExcelManager;
    a.IsValid = !EXP_SaveEP_On(m.CheckBoxExcel_Id) || /^[0-9]+$/.test(EXP_SaveEP_Val(m.TextBoxExcelNumOfRecs_Id));
};

var exp_saveEP_AccessManager = new EXP_SaveEP_Manager('CheckBoxAccess_Id', ['ButtonBrowseFolder_Id', 'ButtonBrowseFile_Id', 'TextBoxDestinationFolder_Id',
    'TextBoxDatabaseName_Id', 'TextBoxTableName_Id', 'chk2007FileFormat_Id', 'rbAccessReplace1_Id', 'rbAccessReplace2_Id']);
exp_saveEP_AccessManager.ValidateDatabaseName = function (s, a) { exp_saveEP_AccessManager.Required('TextBoxDatabaseName_Id', a); };
exp_saveEP_AccessManager.ValidateTableName = function (s, a) { exp_saveEP_AccessManager.Required('TextBoxTableName_Id', a); };

var exp_saveEP_XmlManager = new EXP_SaveEP_Manager('CheckBoxXml_Id', ['ButtonBrowseFolder_Id', 'ButtonBrowseFile_Id', 'TextBoxDestinationFolder_Id', 'TextBoxFileName_Id']);
exp_saveEP_XmlManager.ValidateFileName = function (s, a) { exp_saveEP_XmlManager.Required('TextBoxFileName_Id', a); };

var exp_saveEP_HtmlManager = new EXP_SaveEP_Manager('CheckBoxHtml_Id', ['ButtonBrowseFolder_Id', 'ButtonBrowseFile_Id', 'TextBoxDestinationFolder_Id', 'TextBoxFileName_Id']);
exp_saveEP_HtmlManager.ValidateFileName = function (s, a) { exp_saveEP_HtmlManager.Required('TextBoxFileName_Id', a); };

var exp_saveEP_TextCsvManager = {
    vce_IdArray: [],
    OnLoad: function () {
        EXP_SaveEP_Enable([this.ButtonBrowseFolderText_Id, this.ButtonBrowseFileText_Id, this.TextBoxTextDestFolder_Id, this.TextBoxTextFileName_Id,
            this.TextBoxTextFileExt_Id, this.TextBoxColDel_Id, this.TextBoxRowDel_Id], EXP_SaveEP_On(this.CheckBoxText_Id));
        EXP_SaveEP_Enable([this.ButtonBrowseFolderCsv_Id, this.ButtonBrowseFileCsv_Id, this.TextBoxCsvDestFolder_Id, this.TextBoxCsvFileName_Id,
            this.chkCsvIncludeHeaders_Id, this.txtCsvColDelimiter_Id], EXP_SaveEP_On(this.CheckBoxCsv_Id));
    },
    ValidateTextFileName: function (s, a) { var m = exp_saveEP_TextCsvManager; a.IsValid = !EXP_SaveEP_On(m.CheckBoxText_Id) || EXP_SaveEP_Val(m.TextBoxTextFileName_Id) != ''; },
    ValidateCsvFileName: function (s, a) { var m = exp_saveEP_TextCsvManager; a.IsValid = !EXP_SaveEP_On(m.CheckBoxCsv_Id) || EXP_SaveEP_Val(m.TextBoxCsvFileName_Id) != ''; }
};

var exp_saveEP_SqlServerManager = {
    vce_IdArray: [], vce_SelectSpecifyIdArray: [], step: 0,
    OnLoad: function () {
        var on = EXP_SaveEP_On(this.CheckBoxSqlServer_Id), nt = EXP_SaveEP_On(this.CheckBoxNTAuth_Id);
        EXP_SaveEP_Enable([this.rbSelect_Id, this.rbSpecify_Id, this.ddlServer_Id, this.TextBoxSpecify_Id, this.ImgButtonRefreshServers_Id,
            this.ButtonServerNext_Id], on);
        EXP_SaveEP_Enable([this.CheckBoxNTAuth_Id, this.ButtonSecurityNext_Id], on && this.step >= 1);
        EXP_SaveEP_Enable([this.TextBoxUserID_Id, this.TextBoxPassword_Id], on && this.step >= 1 && !nt);
        EXP_SaveEP_Enable([this.ddlDatabase_Id, this.TextBoxTableName_Id, this.rbSqlServerReplace1_Id, this.rbSqlServerReplace2_Id,
            this.rbSqlServerReplace3_Id], on && this.step >= 2);
    },
    On: function () { return EXP_SaveEP_On(this.CheckBoxSqlServer_Id); },
    ValidateSelectServer: function (s, a) { var m = exp_saveEP_SqlServerManager; a.IsValid = !m.On() || !EXP_SaveEP_On(m.rbSelect_Id) || EXP_SaveEP_Val(m.ddlServer_Id) != ''; },
    ValidateSpecifyServer: function (s, a) { var m = exp_saveEP_SqlServerManager; a.IsValid = !m.On() || !EXP_SaveEP_On(m.rbSpecify_Id) || EXP_SaveEP_Val(m.TextBoxSpecify_Id) != ''; },
    ValidateDatabase: function (s, a) { var m = exp_saveEP_SqlServerManager; a.IsValid = !m.On() || EXP_SaveEP_Val(m.ddlDatabase_Id) != ''; },
    ValidateDBDisabled: function (s, a) { var m = exp_saveEP_SqlServerManager; a.IsValid = !m.On() || m.step >= 2; },
    ValidateTableName: function (s, a) { var m = exp_saveEP_SqlServerManager; a.IsValid = !m.On() || EXP_SaveEP_Val(m.TextBoxTableName_Id) != ''; }
};

var exp_saveEPManager = {
    IsSqlServerExportSet: false, sqlServerFetched: false,
    SetCurrentTabIndex: function (i) { var h = EXP_SaveEP_El(this.HiddenFieldTabIndex_Id); if (h) h.value = i; },
    FetchSqlServerTab: function () {
        if (this.sqlServerFetched) return;
        this.sqlServerFetched = true;
        __doPostBack(this.SqlServerTrigger_UniqueID, '');
    },
    TestDateTimeFormat: function () { __doPostBack(this.testDateTimeFormatTrigger_UniqueId, ''); },
    ValidateExport: function (s, a) {
        var boxes = [exp_saveEP_ExcelManager.CheckBoxExcel_Id, exp_saveEP_AccessManager.CheckBoxAccess_Id, exp_saveEP_XmlManager.CheckBoxXml_Id,
            exp_saveEP_HtmlManager.CheckBoxHtml_Id, exp_saveEP_TextCsvManager.CheckBoxText_Id, exp_saveEP_TextCsvManager.CheckBoxCsv_Id,
            exp_saveEP_SqlServerManager.CheckBoxSqlServer_Id];
        a.IsValid = false;
        for (var i = 0; i < boxes.length; i++) if (EXP_SaveEP_On(boxes[i])) a.IsValid = true;
    },
    // A click in the file-copy variables grid puts the variable into the copy name being edited.
    lastCopyBox: null,
    InsertVariable: function (identifier) {
        var box = this.lastCopyBox;
        if (box) { box.value += identifier; box.focus(); }
    }
};

document.addEventListener('click', function (e) {
    var t = e.target;
    if (t && t.getAttribute && t.getAttribute('data-tab') != null && t.tagName == 'SPAN') {
        var i = parseInt(t.getAttribute('data-tab'), 10);
        if (i <= 6) exp_saveEPManager.SetCurrentTabIndex(i);
        if (i == 5) exp_saveEPManager.FetchSqlServerTab();
    }
}, false);
document.addEventListener('focusin', function (e) {
    var t = e.target;
    if (t && t.id && /CopyFileName$/i.test(t.id)) exp_saveEPManager.lastCopyBox = t;
}, false);
