/*
 * Models the lines of an LP as a class hierarchy that is loaded from and saved to the database
 * through table adapters. Each line has a position index and three optional jumps (on success, on
 * failure, on no data). The jumps are stored as indexes of other lines and turned into line
 * objects lazily through LPManager.LPLines. Saving first writes the shared LPLine row through
 * SaveLPLine, and the id it returns keys the type-specific parameter rows that each subclass
 * writes next. LPLineEP ties a line to a report that is checked against the current user's access,
 * and LPLineMacro ties one to a macro in a file. LPLineProcess.Load picks a process subclass by
 * the process row's SystemProcId and falls back to LPLineProcessCustom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Common;
using eXPorter2DataAccess;

namespace eXPorter2Logic.lp
{
    /// <summary>
    /// Base of every line type. Subclasses supply the display type, the fallback name, the title,
    /// the input file paths and Save. The base class keeps the name, the index, the database id and
    /// the three jump targets.
    /// </summary>
    public abstract class LPLine
    {
        /// <summary>
        /// Position of this line in the LP. Jump targets are written to the database as these
        /// indexes, not as database ids.
        /// </summary>
        protected int lpLineIndex;
        public int LPLineIndex
        {
            get { return lpLineIndex; }
            set { lpLineIndex = value; }
        }

        protected string lpLineName = null;
        public string LPLineName
        {
            // When no name was set, or it is empty, the getter copies LPLineNameOriginal into the
            // field and returns it, so an EP line with an empty name shows its epName. The copy is
            // kept, so once this property has been read, later changes to the original no longer
            // show through it.
            get { if (lpLineName == null || lpLineName.Length == 0) lpLineName = LPLineNameOriginal; return lpLineName; }
            set { lpLineName = value; }
        }

        /// <summary>
        /// Database id of the LPLine row. It is null until the line is loaded or SaveLPLine has
        /// run, and LPLineEP.Update uses it to choose between insert and update.
        /// </summary>
        public int? idLPLine = null;

        public abstract string LPLineType
        {
            get;
        }

        public abstract string LPLineNameOriginal
        {
            get;
        }

        /// <summary>
        /// Writes this line under the given LP name. Implementations call SaveLPLine first, then
        /// insert their own parameter rows keyed by the id it returns.
        /// </summary>
        public abstract void Save(string lpName);

        public LPLine()
        {
        }

        /// <summary>
        /// Used by the Load methods. The three indexes come from nullable columns of the line row
        /// and are resolved to LPLine objects only when a goto getter is first read.
        /// </summary>
        public LPLine(int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex)
        {
            this.idLPLine = idLPLine;
            this.lpLineName = lpLineName;
            _onSuccessIndex = onSuccessIndex;
            _onFailureIndex = onFailureIndex;
            _onNoDataIndex = onNoDataIndex;
        }

        /// <summary>
        /// Inserts the shared line row and stores the returned key in idLPLine. Each jump is
        /// written as the target line's LPLineIndex: if onSuccessGoTo is the line at index 3, the
        /// OnSuccess column gets 3, and a missing target becomes a null column. Reading the goto
        /// getters here resolves any pending indexes first.
        /// </summary>
        public int SaveLPLine(string lpName, ELPLineType lpLineType)
        {
            using (LPLineTableAdapter taLine = AdapterManager.Create<LPLineTableAdapter>())
            {
                int? idOnSuccess = onSuccessGoTo == null ? (int?)null : onSuccessGoTo.LPLineIndex;
                int? idOnFailure = onFailureGoTo == null ? (int?)null : onFailureGoTo.LPLineIndex;
                int? idOnNoData = onNoDataGoTo == null ? (int?)null : onNoDataGoTo.LPLineIndex;
                // The line type is cast to byte, so ELPLineType values have to fit in 0 to 255.
                var res = taLine.ScalarInsertQuery(lpName, LPLineIndex, (byte)lpLineType, LPLineName, idOnSuccess, idOnFailure, idOnNoData);
                // The insert's scalar result is parsed from its string form to get the new id.
                idLPLine = Int32.Parse(res.ToString());
                return idLPLine.Value;
            }
        }

        /// <summary>
        /// Rewrites the name, index and three jumps of the existing row given by idLPLine. The line
        /// type and the parameter rows are left untouched.
        /// </summary>
        public void UpdateLPLine(string lpName, int idLPLine)
        {
            using (LPLineTableAdapter taLine = AdapterManager.Create<LPLineTableAdapter>())
            {
                int? idOnSuccess = onSuccessGoTo == null ? (int?)null : onSuccessGoTo.LPLineIndex;
                int? idOnFailure = onFailureGoTo == null ? (int?)null : onFailureGoTo.LPLineIndex;
                int? idOnNoData = onNoDataGoTo == null ? (int?)null : onNoDataGoTo.LPLineIndex;
                taLine.UpdateQuery(lpName, LPLineIndex, LPLineName, idOnSuccess, idOnFailure, idOnNoData, idLPLine);
            }
        }

        /// <summary>
        /// Index loaded from the database. The matching _onSuccessGoTo is filled from it on first
        /// read.
        /// </summary>
        protected int? _onSuccessIndex = null;
        protected LPLine _onSuccessGoTo = null;
        /// <summary>
        /// Resolves lazily: the target is looked up by index in LPManager.LPLines only when no
        /// object is cached and an index is set, so lines can be built in any order and linked once
        /// all exist. A non-null result is cached, while a null result leads to another lookup on
        /// the next read.
        /// </summary>
        public LPLine onSuccessGoTo
        {
            get
            {
                if (_onSuccessGoTo == null && _onSuccessIndex.HasValue)
                {
                    _onSuccessGoTo = LPManager.LPLines.GetLine(_onSuccessIndex.Value);
                }
                return _onSuccessGoTo;
            }
        }

        /// <summary>
        /// Index and cached target for the failure jump, resolved the same lazy way as the success
        /// jump.
        /// </summary>
        protected int? _onFailureIndex = null;
        protected LPLine _onFailureGoTo = null;
        public LPLine onFailureGoTo
        {
            get
            {
                if (_onFailureGoTo == null && _onFailureIndex.HasValue)
                {
                    _onFailureGoTo = LPManager.LPLines.GetLine(_onFailureIndex.Value);
                }

                return _onFailureGoTo;
            }
        }


        /// <summary>
        /// Index and cached target for the no-data jump, resolved the same lazy way as the success
        /// jump.
        /// </summary>
        protected int? _onNoDataIndex = null;
        protected LPLine _onNoDataGoTo = null;
        public LPLine onNoDataGoTo
        {
            get
            {
                if (_onNoDataGoTo == null && _onNoDataIndex.HasValue)
                {
                    _onNoDataGoTo = LPManager.LPLines.GetLine(_onNoDataIndex.Value);
                }
                return _onNoDataGoTo;
            }
        }

        /// <summary>
        /// A value resolves the target at once through LPManager.LPLines.GetLine and leaves
        /// _onSuccessIndex as it was. The getter prefers the cached object, so the new target is
        /// used whenever GetLine returned one; if GetLine returned null, the getter falls back to
        /// the stored index. Null clears both the object and the index, so the getter returns null
        /// afterwards.
        /// </summary>
        public void SetOnSuccess(int? onSuccessIndex)
        {
            if (onSuccessIndex.HasValue)
            {
                _onSuccessGoTo = LPManager.LPLines.GetLine(onSuccessIndex.Value);
            }
            else
            {
                _onSuccessGoTo = null;
                _onSuccessIndex = null;
            }
        }

        /// <summary>
        /// Same rules as SetOnSuccess, applied to the failure jump.
        /// </summary>
        public void SetOnFailure(int? onFailureIndex)
        {
            if (onFailureIndex.HasValue)
            {
                _onFailureGoTo = LPManager.LPLines.GetLine(onFailureIndex.Value);
            }
            else
            {
                _onFailureGoTo = null;
                _onFailureIndex = null;
            }
        }

        /// <summary>
        /// Same rules as SetOnSuccess, applied to the no-data jump.
        /// </summary>
        public void SetOnNoData(int? onNoDataIndex)
        {
            if (onNoDataIndex.HasValue)
            {
                _onNoDataGoTo = LPManager.LPLines.GetLine(onNoDataIndex.Value);
            }
            else
            {
                _onNoDataGoTo = null;
                _onNoDataIndex = null;
            }
        }

        /// <summary>
        /// Readable sentence describing the line's action, built from its parameters.
        /// </summary>
        public abstract string PrintTitle();

        /// <summary>
        /// Relative paths of the files the line reads. LPLineEP throws here instead of returning a
        /// list.
        /// </summary>
        public abstract List<string> GetInputRelFilePaths();

        /// <summary>
        /// Reads each goto getter only for its side effect, so all three stored indexes are
        /// resolved to line objects now instead of on a later first read.
        /// </summary>
        public virtual void UpdateReferences()
        {
            var tmp = onFailureGoTo;
            tmp = onSuccessGoTo;
            tmp = onNoDataGoTo;
        }

    }

    /// <summary>
    /// Line that opens the EP identified by idReport within dictionary dictName.
    /// </summary>
    public class LPLineEP : LPLine
    {
        /// <summary>
        /// idReport is the key saved to the EP parameter row. dictName and epName serve only the
        /// display type, the title and the fallback name.
        /// </summary>
        public int idReport;
        public string dictName;
        public string epName;

        /// <summary>
        /// Convenience constructor that leaves suppressHeaders and copy null.
        /// </summary>
        public LPLineEP(string dictName, string epName, int idReport)
            : this(dictName, epName, idReport, null, null)
		{}

        /// <summary>
        /// Optional flags, null unless passed to the five-argument constructor. Save does not write
        /// them, and the loading constructor leaves them null.
        /// </summary>
        public bool? suppressHeaders = null;
        public bool? copy = null;

        public LPLineEP(string dictName, string epName, int idReport, bool? suppressHeaders, bool? copy)
        {
            this.dictName = dictName;
            this.epName = epName;
            this.idReport = idReport;
            this.suppressHeaders = suppressHeaders;
            this.copy = copy;
        }

        /// <summary>
        /// Loading constructor. dictName, epName and idReport come from the EP list row that Load
        /// found.
        /// </summary>
        public LPLineEP(int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            string dictName, string epName, int idReport)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex)
        {
            this.dictName = dictName;
            this.epName = epName;
            this.idReport = idReport;
        }

        /// <summary>
        /// Rebuilds an EP line from its row. The EP parameter row gives IDReport, and the EP list
        /// is either the whole list (forceAllowAccessToEPs true) or only the current user's. It is
        /// filtered with a DataTable.Select expression of the form column=id, e.g. with IDReport
        /// 42. A match yields the line, with names taken from the list row. No match leads to a
        /// second search of the whole list, used only to choose the exception message: the EP
        /// exists but the user has no access, or it does not exist.
        /// </summary>
        public static LPLineEP Load(ds1.LPLineRow drLine, bool forceAllowAccessToEPs)
        {
            ds1.LPLineParamEPRow drParamEP = CManagerLP.GetLPLineParamEP(drLine.IDLPLine);

            dsViewReport.ViewEPListDataTable dtEPUser = forceAllowAccessToEPs
                                                            ? CManagerReport.GetWholeEPList()
                                                            : CManagerReport.GetEPList_byUser(Current.user.UserName);

            var drEPFromUser = (dsViewReport.ViewEPListRow[])dtEPUser.Select(
                    String.Format("{0}={1}", dtEPUser.IDReportColumn.ColumnName, drParamEP.IDReport));

            // Only the first matching row is used.
            if (drEPFromUser.Length > 0)
            {
                /// VALID EP. NO PROBLEM LOAD THE LINE.
                return new LPLineEP(drLine.IDLPLine, drLine.Name,
                    drLine.IsOnSuccessNull() ? (int?)null : drLine.OnSuccess,
                    drLine.IsOnFailureNull() ? (int?)null : drLine.OnFailure,
                    drLine.IsOnNoDataNull() ? (int?)null : drLine.OnNoData,
                    drEPFromUser[0].DictName, drEPFromUser[0].EPName, drEPFromUser[0].IDReport);
            }
            else
            {
                /// ANY EP.
                var dtEPAny = CManagerReport.GetWholeEPList();
                // When forceAllowAccessToEPs is true this repeats the first search, so reaching
                // here then means the report id does not exist.
                var drEPAny = (dsViewReport.ViewEPListRow[])dtEPAny.Select(
                    String.Format("{0}={1}", dtEPAny.IDReportColumn.ColumnName, drParamEP.IDReport));

                if (drEPAny.Length > 0)
                {
                    var drEP = drEPAny[0];
                    throw new Exception(String.Format("You don't have access to EP '{0}' from dictionary '{1}'.", drEP.EPName, drEP.DictName));
                }
                else
                {
                    throw new Exception(String.Format("EP of IDReport={0} doesn't exist", drParamEP.IDReport));
                }
            }
		}

        /// <summary>
        /// Inserts the line row with type EP, then the EP parameter row that links the new id to
        /// idReport.
        /// </summary>
        public override void Save(string lpName)
        {
            int idLPLine = SaveLPLine(lpName, ELPLineType.EP);
            using (LPLineParamEPTableAdapter taParamEP = AdapterManager.Create<LPLineParamEPTableAdapter>())
            {
                taParamEP.InsertQuery(idLPLine, idReport);
            }
        }

        /// <summary>
        /// Display type, e.g. "EP: Sales, Dictionary: Main" for epName Sales and dictName Main.
        /// </summary>
        public override string LPLineType
        {
            get { return String.Format("EP: {0}, Dictionary: {1}", epName, dictName); }
        }

        public override string LPLineNameOriginal
        {
            get { return epName; }
        }

        public override string PrintTitle()
        {
            return String.Format("Opening EP '{0}' (dictionary: '{1}').", epName, dictName);
        }

        /// <summary>
        /// EP lines have no input files, so this always throws.
        /// </summary>
        public override List<string> GetInputRelFilePaths()
        {
            throw new Exception("GetInputRelFilePaths is not valid in LPLineEP.");
        }

        /// <summary>
        /// When DesignerManager returns an EP row for the current user and idReport whose owner is
        /// set and differs from that user, returns the owner through EPSrcUser. It also returns the
        /// EP's relative file paths from CopyManager. In every other case, including no row or the
        /// current user as owner, both the result and EPSrcUser are null.
        /// </summary>
        public List<string> GetFilesToCopy(out string EPSrcUser)
        {
            var EP = DesignerManager.GetEPRow(Current.user.UserName, idReport);
            if (EP != null && !EP.IsOwnerNull() && EP.Owner != Current.user.UserName)
            {
                EPSrcUser = EP.IsOwnerNull() ? null : EP.Owner;
                return eXPorter2Logic.report.CopyManager.GetEPRelFilePathsFromHD(EP.IDReport, EP.EPName, EP.DictName);
            }
            else
            {
                EPSrcUser = null;
                return null;
            }
        }

        /// <summary>
        /// Inserts through Save when this line has never been stored; otherwise rewrites the
        /// existing row with UpdateLPLine. The EP parameter row is written only on insert.
        /// </summary>
        public void Update(string lpName)
        {
            if (!idLPLine.HasValue)
            {
                Save(lpName);
            }

            else
            {
                UpdateLPLine(lpName, idLPLine.Value);
            }
        }

    }

    /// <summary>
    /// Line that runs the macro named in paramState from its file.
    /// </summary>
    public class LPLineMacro : LPLine
    {
        public ParamStateMacro paramState;

        public LPLineMacro(ParamStateMacro paramState)
        {
            this.paramState = paramState;
        }

        public LPLineMacro(int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, ParamStateMacro paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Looks up a localized string by key in the "LPLine" global resource set.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        /// <summary>
        /// Rebuilds a macro line from its line row and its macro parameter row. The third
        /// ParamStateMacro argument is passed as null.
        /// </summary>
        public static LPLineMacro Load(ds1.LPLineRow drLine)
        {
            ds1.LPLineParamMacroRow drParam = CManagerLP.GetLPLineParamMacro(drLine.IDLPLine);

            ParamStateMacro paramState = new ParamStateMacro(drParam.Filename, drParam.MacroName, null);

            return new LPLineMacro(drLine.IDLPLine, drLine.Name,
                drLine.IsOnSuccessNull() ? (int?)null : drLine.OnSuccess,
                drLine.IsOnFailureNull() ? (int?)null : drLine.OnFailure,
                drLine.IsOnNoDataNull() ? (int?)null : drLine.OnNoData,
                paramState);
        }

        /// <summary>
        /// Inserts the line row with type Macro, then the parameter row holding the file path and
        /// the macro name, which Load reads back as Filename and MacroName.
        /// </summary>
        public override void Save(string lpName)
        {
            int idLPLine = SaveLPLine(lpName, ELPLineType.Macro);
            using (LPLineParamMacroTableAdapter ta = AdapterManager.Create<LPLineParamMacroTableAdapter>())
            {
                ta.InsertQuery(idLPLine, paramState.data.filePath, paramState.data.macroName);
            }
        }

        public override string LPLineType
        {
            get { return GetResourceText("Macro"); }
        }

        /// <summary>
        /// A macro line with no name falls back to the macro name.
        /// </summary>
        public override string LPLineNameOriginal
        {
            get { return paramState.data.macroName; }
        }

        public override string PrintTitle()
        {
            return string.Format("Executing macro '{0}' in file '{1}'.", paramState.data.macroName, paramState.data.filePath);
        }

        /// <summary>
        /// The macro file is the line's only input file.
        /// </summary>
        public override List<string> GetInputRelFilePaths()
        {
            return new List<string>() {paramState.data.filePath};
        }

    }

    /// <summary>
    /// Base of lines that run a row from the process table. idProcess is that row's key, and
    /// systemProcId picks a built-in kind from ELPLineProcessType; it is null for user-defined
    /// processes.
    /// </summary>
    public abstract class LPLineProcess : LPLine
    {
        protected int idProcess;

        protected int? systemProcId;

        /// <summary>
        /// Rewrites the line's file-path parameters through FolderUtils.GetRelFilePathAtAnotherUser
        /// for the given user name.
        /// </summary>
        public abstract void UpdatePaths(string username);

        /// <summary>
        /// For a new built-in line, looks up the process row whose SystemProcId equals the
        /// argument. If none matches, idProcess stays 0. LPLineProcessExcel, for example, passes
        /// ELPLineProcessType.Excel here.
        /// </summary>
        public LPLineProcess(int systemProcId)
        {
            this.systemProcId = systemProcId;
            ds1.ProcessDataTable dt = CManagerProcesses.GetProcesses();
            ds1.ProcessRow[] drs = (ds1.ProcessRow[]) dt.Select(String.Format("{0}={1}", dt.SystemProcIdColumn.ColumnName, systemProcId));
            if (drs.Length > 0)
            {
                idProcess = drs[0].IDProcess;
            }
        }

        /// <summary>
        /// Loading constructor that does the same SystemProcId lookup, skipped when systemProcId is
        /// null; idProcess then stays 0.
        /// </summary>
        public LPLineProcess(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int? systemProcId)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex)
        {
            this.systemProcId = systemProcId;
            if (systemProcId.HasValue)
            {
                ds1.ProcessDataTable dt = CManagerProcesses.GetProcesses();
                ds1.ProcessRow[] drs = (ds1.ProcessRow[])dt.Select(String.Format("{0}={1}", dt.SystemProcIdColumn.ColumnName, systemProcId));
                if (drs.Length > 0)
                {
                    idProcess = drs[0].IDProcess;
                }
            }
        }

        /// <summary>
        /// Loading constructor for when the process id is already known, so no table lookup is
        /// made.
        /// </summary>
        public LPLineProcess(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            int idProcess, int? systemProcId)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex)
        {

            this.idProcess = idProcess;
            this.systemProcId = systemProcId;
        }

        public int IDProcess
        {
            get { return idProcess; }
        }

        public int? SystemProcId
        {
            get
            {
                return systemProcId;
            }
        }
        /// <summary>
        /// For new lines whose process id is already known. No lookup is made and the jumps stay
        /// unset.
        /// </summary>
        public LPLineProcess(int idProcess, int? systemProcId)
        {
            this.idProcess = idProcess;
            this.systemProcId = systemProcId;
            
        }

        /// <summary>
        /// Factory for process lines. The line's system-proc parameter row gives IDProcess, and
        /// that process row's SystemProcId chooses the subclass. Excel goes to LPLineProcessExcel
        /// and the four copy kinds go to LPLineProcessCopy with the matching ECopyType. Email, SMS,
        /// Convert75to77, Pdf, Csv, PrintExcel and the two FTP kinds use their own loaders. A null
        /// SystemProcId, or any other value such as Delete or RenameFile, falls through to
        /// LPLineProcessCustom. When no process row matches, the method returns null.
        /// </summary>
        public static LPLineProcess Load(ds1.LPLineRow drLine)
        {
            ds1.LPLineParamSystemProcRow drParamSystemProc = CManagerLP.GetLPLineParamSystemProc(drLine.IDLPLine);

            ds1.ProcessDataTable dtProcess = CManagerProcesses.GetProcesses();
            ds1.ProcessRow[] drProcessAr = (ds1.ProcessRow[])dtProcess.Select(
                String.Format("{0}={1}", dtProcess.IDProcessColumn.ColumnName, drParamSystemProc.IDProcess));

            string lpLineName = drLine.Name;
            int? onSuccessIndex = drLine.IsOnSuccessNull() ? (int?)null : drLine.OnSuccess;
            int? onFailureIndex = drLine.IsOnFailureNull() ? (int?)null : drLine.OnFailure;
            int? onNoDataIndex = drLine.IsOnNoDataNull() ? (int?)null : drLine.OnNoData;

            if (drProcessAr.Length > 0)
            {
                var drProcess = drProcessAr[0];
                int? systemProcId = drProcess.IsSystemProcIdNull() ? (int?)null : drProcess.SystemProcId;
                if (systemProcId.HasValue)
                {
                    // The branches are tested in order and each one returns, so the first matching
                    // kind decides the subclass.
                    if (systemProcId.Value == (int)ELPLineProcessType.Excel)
                    {
                        return LPLineProcessExcel.LoadExcel(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex,onNoDataIndex,
                            drProcess);
                    } 
                    else if (systemProcId.Value == (int)ELPLineProcessType.CopyFromHDToCC)
                    {
                        return LPLineProcessCopy.LoadCopy(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess, ECopyType.HDCC);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.CopyFromCCToHD)
                    {
                        return LPLineProcessCopy.LoadCopy(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess, ECopyType.CCHD);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.CopyFromHDToH)
                    {
                        return LPLineProcessCopy.LoadCopy(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess, ECopyType.HDH);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.CopyFromHToHD)
                    {
                        return LPLineProcessCopy.LoadCopy(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess, ECopyType.HHD);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.Email)
                    {
                        return LPLineProcessEmail.LoadMail(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.SMS)
                    {
                        return LPLineProcessSMS.LoadSMS(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.Convert75to77)
                    {
                        return LPLineProcessConvert.LoadConvert(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.Pdf)
                    {
                        return LPLineProcessPdf.LoadConvert(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.Csv)
                    {
                        return LPLineProcessCsv.LoadConvert(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.PrintExcel)
                    {
                        return LPLineProcessPrintExcel.LoadPrintExcel(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.UploadFtpFile)
                    {
                        return LPLineProcessUploadFtpFile.LoadUploadFtpFile(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess);
                    }
                    else if (systemProcId.Value == (int)ELPLineProcessType.DownloadFtpFile)
                    {
                        return LPLineProcessDownloadFtpFile.LoadDownloadFtpFile(
                            drLine.IDLPLine,
                            lpLineName,
                            onSuccessIndex, onFailureIndex, onNoDataIndex,
                            drProcess);
                    }
                }

                // Reached for user-defined processes and for built-in kinds without a branch
                // above. LPLineProcessCustom.UpdatePaths handles several of those built-in kinds
                // by SystemProcId.
                return LPLineProcessCustom.LoadCustom(
                    drLine.IDLPLine, systemProcId,
                    lpLineName,
                    onSuccessIndex, onFailureIndex, onNoDataIndex,
                    drProcess);
            }

            // No process row has the stored IDProcess.
            return null;
        }

        /// <summary>
        /// Name of the process row with idProcess, queried on every read; null when no row matches.
        /// Through LPLineName it becomes the fallback name.
        /// </summary>
        public override string LPLineNameOriginal
        {
            get
            {
                ds1.ProcessDataTable dt = CManagerProcesses.GetProcesses();
                ds1.ProcessRow[] drs =
                    (ds1.ProcessRow[]) dt.Select(String.Format("{0}={1}", dt.IDProcessColumn.ColumnName, idProcess));

                if (drs.Length > 0)
                {
                    return drs[0].Name;
                }

                return null;
            }
        }

        /// <summary>
        /// Copies ParamValue from each row, in the table's row order, into an array of the same
        /// length; an empty table gives an empty array. Positional loaders such as
        /// LoadExcelParamState depend on this order.
        /// </summary>
        protected static string[] CreateParamArray(ds1.LPLineParamSystemProcParamsDataTable dtParamValues)
        {
            string[] paramValues = new string[dtParamValues.Count];
            for (int i = 0; i < dtParamValues.Count; i++)
            {
                ds1.LPLineParamSystemProcParamsRow dr = dtParamValues[i];
                paramValues[i] = dr.ParamValue;
            }
            return paramValues;
        }

    }

    /// <summary>
    /// Process line whose parameters are a generic list that mirrors the process definition's
    /// parameter list.
    /// </summary>
    public class LPLineProcessCustom : LPLineProcess
    {
        public ParamStateCustom paramState;

        public LPLineProcessCustom(int idProcess, int? systemProcId, ParamStateCustom paramState)
            : base(idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessCustom(
            int idLPLine, int? systemProcId, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            int idProcess, ParamStateCustom paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        private static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        /// <summary>
        /// Pairs the process definition's parameters with the saved values by position. Each
        /// definition row becomes an LPLineProcessParam that takes the i-th saved value when there
        /// is one, and its default otherwise. With three defined parameters and two saved values,
        /// values one and two come from the database and the third gets its default. Saved values
        /// beyond the definition count are ignored.
        /// </summary>
        public static LPLineProcessCustom LoadCustom(int idLPLine, int? systemProcId, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, ds1.ProcessRow drProcess)
        {
            ds1.LPLineParamSystemProcParamsDataTable dtParams = CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);

            ds1.ProcessParamDataTable dtProcess = CManagerProcesses.GetLPProcessParams(drProcess.IDProcess);
            List<LPLineProcessParam> paramList = new List<LPLineProcessParam>(dtProcess.Count);

            for (int i = 0; i < dtProcess.Count; i++)
            {
                LPLineProcessParam param = LPLineProcessParam.Create(dtProcess[i]);
                if (i < dtParams.Count)
                {
                    param.data.value = dtParams[i].ParamValue;
                }
                else
                {
                    param.data.value = param.data.defaultValue;
                }
                paramList.Add(param);
            }

            ParamStateCustom paramState = new ParamStateCustom(paramList);
            return new LPLineProcessCustom(idLPLine, systemProcId, lpLineName,
                onSuccessIndex, onFailureIndex, onNoDataIndex,
                drProcess.IDProcess, paramState);
        }

        /// <summary>
        /// Writes the line row as type Process, then the link to idProcess, then one row per
        /// parameter with its list position i, the same order LoadCustom pairs them in.
        /// </summary>
        public override void Save(string lpName)
        {
            int idLPLine = SaveLPLine(lpName, ELPLineType.Process);

            using (LPLineParamSystemProcTableAdapter ta = AdapterManager.Create<LPLineParamSystemProcTableAdapter>())
            {
                ta.InsertQuery(idLPLine, idProcess);
            }

            using (LPLineParamSystemProcParamsTableAdapter ta = AdapterManager.Create<LPLineParamSystemProcParamsTableAdapter>())
            {
                for (int i = 0; i < paramState.paramList.Count; i++)
                {
                    LPLineProcessParam param = paramState.paramList[i];
                    ta.InsertQuery(idLPLine, i, param.data.value);
                }
            }
        }

        public override string LPLineType
        {
            get { return GetResourceText("SystemProcess"); }
        }

        /// <summary>
        /// The wording depends on whether the process is built in (systemProcId set) or
        /// user-defined.
        /// </summary>
        public override string PrintTitle()
        {
            if (systemProcId.HasValue)
                return string.Format("Executing process named '{0}'", LPLineName);
            else
                return string.Format("Executing user-defined process named '{0}'", LPLineName);
        }

        /// <summary>
        /// A parameter counts as a file path when its extFilter is non-empty, and only those values
        /// are returned. A list with no such parameter yields an empty list, while a null or empty
        /// parameter list yields null.
        /// </summary>
        public override List<string> GetInputRelFilePaths()
        {
            if (paramState != null && paramState.paramList != null && paramState.paramList.Count > 0)
            {
                List<string> ls = new List<string>();
                foreach (var param in paramState.paramList)
                {
                    /// the parameter is a file-path one.
                    if (!string.IsNullOrEmpty(param.data.extFilter))
                    {
                        ls.Add(param.data.value);
                    }
                }
                return ls;
            }
            return null;
        }

        /// <summary>
        /// Built-in kinds rewrite fixed positions. Delete, CompressDiskFile, DecompressDiskFile,
        /// RenameFile and CreateFolder rewrite parameter 0, and CompressTextFile rewrites 0 and 1.
        /// Excel, SMS, Convert75to77 and any unlisted kind are left unchanged. For user-defined
        /// processes, each parameter whose extFilter has non-blank text is rewritten.
        /// </summary>
        public override void UpdatePaths(string username)
        {
            if (systemProcId.HasValue)
            {
                // Any integer casts to the enum; a value that matches none of the cases changes
                // nothing.
                switch ((ELPLineProcessType)systemProcId.Value)
                {
                    case ELPLineProcessType.Excel:
                    case ELPLineProcessType.SMS:
                    case ELPLineProcessType.Convert75to77:
                        /// no output file to update(Excel has input file but it has a separate class).
                        break;

                    case ELPLineProcessType.Delete:
                    case ELPLineProcessType.CompressDiskFile:
                    case ELPLineProcessType.DecompressDiskFile:
                    case ELPLineProcessType.RenameFile:
                    case ELPLineProcessType.CreateFolder:
                        /// RelFilePath at parameter 1 is the output file.
                        paramState.paramList[0].data.value = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.paramList[0].data.value, username);
                        break;

                    case ELPLineProcessType.CompressTextFile:
                        /// RelFilePath at parameter 1 is the output file.
                        paramState.paramList[0].data.value = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.paramList[0].data.value, username);
                        /// RelFilePath at parameter 2 is another output file.
                        paramState.paramList[1].data.value = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.paramList[1].data.value, username);
                        break;
                }
            }
            else
            {
                //// custom process, check each of the paramas is a file-path.
                if (paramState.paramList != null)
                {
                    foreach (var p in paramState.paramList)
                    {
                        // Here extFilter is trimmed, so a filter made only of spaces does not mark
                        // a file path, while GetInputRelFilePaths counts it as one.
                        if (p.data.extFilter != null && p.data.extFilter.Trim().Length > 0)
                        /// the parameter is a file-path one.
                        {
                            p.data.value = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(p.data.value, username);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Process line that opens one sheet of an Excel file. Its two parameters are the file path and
    /// the sheet name.
    /// </summary>
    public class LPLineProcessExcel : LPLineProcess
    {
        public ParamStateExcel paramState;

        private static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        public LPLineProcessExcel(int idProcess, int? systemProcId, ParamStateExcel paramState)
            : base(idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessExcel(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            int idProcess, int? systemProcId, ParamStateExcel paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessExcel(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            int? systemProcId, ParamStateExcel paramState)
            : base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// New Excel lines look up their process row by the Excel system id.
        /// </summary>
        public LPLineProcessExcel(ParamStateExcel paramState)
            : base((int)ELPLineProcessType.Excel)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Reads the saved parameter values in row order and builds the state from them. When they
        /// do not form a path and sheet pair, the method returns null instead of a line.
        /// </summary>
        public static LPLineProcessExcel LoadExcel(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            ds1.ProcessRow drProcess)
        {
            ds1.LPLineParamSystemProcParamsDataTable dtParams = CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);
            ParamStateExcel ps = LoadExcelParamState(LPLineProcess.CreateParamArray(dtParams));

            if (ps != null)
            {
                // LPLineProcess.Load calls this only after checking that SystemProcId is set and
                // equals Excel, so reading it directly is fine on that path.
                return new LPLineProcessExcel(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, drProcess.IDProcess, drProcess.SystemProcId, ps);
            }
            else
            {
                return null;
            }


        }

        /// <summary>
        /// Accepts exactly two values, path first and sheet name second, e.g. {"in/a.xls",
        /// "Sheet1"}. Any other count, zero included, gives null.
        /// </summary>
        public static ParamStateExcel LoadExcelParamState(string[] paramValues)
        {
            if (paramValues.Length == 2)
            {
                string filePath = paramValues[0];
                string interSheet = paramValues[1];
                ParamStateExcel ps = new ParamStateExcel(filePath, interSheet);
                return ps;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the line row as type Process and the link to idProcess. It then writes parameter
        /// 0 as the file path and parameter 1 as the selected sheet name, the order
        /// LoadExcelParamState expects. selectedSheetIndex must be a valid index into sheetArray.
        /// </summary>
        public override void Save(string lpName)
        {
            int idLPLine = SaveLPLine(lpName, ELPLineType.Process);

            using (LPLineParamSystemProcTableAdapter ta = AdapterManager.Create<LPLineParamSystemProcTableAdapter>())
            {
                ta.InsertQuery(idLPLine, idProcess);
            }

            using (var taParamSysteProcParams = AdapterManager.Create<LPLineParamSystemProcParamsTableAdapter>())
            {
                taParamSysteProcParams.InsertQuery(idLPLine, 0, paramState.data.filePath);
                taParamSysteProcParams.InsertQuery(idLPLine, 1, paramState.data.sheetArray[paramState.data.selectedSheetIndex]);
            }
        }

        public override string LPLineType
        {
            get { return GetResourceText("SystemProcess"); }
        }

        public override string PrintTitle()
        {
            // Uses the same sheet lookup as Save, so it needs the same valid selectedSheetIndex.
            return String.Format("Opening Excel file '{0}', sheet name '{1}'.", paramState.data.filePath, paramState.data.sheetArray[paramState.data.selectedSheetIndex]);
        }

        public override List<string> GetInputRelFilePaths()
        {
            return new List<string>() {paramState.data.filePath};
        }

        /// <summary>
        /// Only the file path is rewritten; the sheet name is kept as it is.
        /// </summary>
        public override void UpdatePaths(string username)
        {
            paramState.data.filePath = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.filePath, username);
        }
    }

}
