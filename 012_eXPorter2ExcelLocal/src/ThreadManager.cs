/*
 * Runs one Excel utility call on a dedicated background thread and lets the caller poll for its
 * end. Each AWorkerThreadParams subclass carries the inputs of one call and receives its outputs.
 * WorkerThreadInfo_Utils starts an STA thread whose entry point is ThreadManager.Work. Work builds
 * a fresh ExcelUtils, invokes the subclass's ExecuteUtilsMethod, then records either done or a
 * fatal error. The caller watches those through IsBusy, GetFatalError and IsAlive, and reads the
 * output fields only after IsBusy turns false with no error.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    //*****************************************************************************
    //*****************************************************************************
    //*****************************************************************************
    public abstract class AWorkerThreadParams
    {
        /// <summary>
        /// Workbook path handed to every ExcelUtils call. ExcelUtilsLocal fills it with the path
        /// its own callers pass in.
        /// </summary>
        public string absFilepath;

        //***********
        public AWorkerThreadParams(string absFilepath)
        {
            this.absFilepath = absFilepath;
        }

        //***********
        public abstract void ExecuteUtilsMethod(ExcelUtils excelUtils);

        //***********
        public abstract string GetName();
    }

    //*****************************************************************************
    //*****************************************************************************
    //*****************************************************************************
    public class ETP_HtmlPreview : AWorkerThreadParams
    {
        public string sheetName;
        /// <summary>
        /// Nullable bounds go to ExportToHtmlPreview unchanged, so ExcelUtils decides what a
        /// missing bound means.
        /// </summary>
        public int? firstColNullable;
        public int? firstRowNullable;
        public int? lastColNullable;
        public int? lastRowNullable;
        /// <summary>
        /// limit and tableWidth are likewise passed through untouched.
        /// </summary>
        public bool limit;
        public string tableWidth;

        //output
        public string html;

        //***********
        public ETP_HtmlPreview(string absFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, string tableWidth)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
            this.firstColNullable = firstColNullable;
            this.firstRowNullable = firstRowNullable;
            this.lastColNullable = lastColNullable;
            this.lastRowNullable = lastRowNullable;
            this.limit = limit;
            this.tableWidth = tableWidth;
        }

        //***********
        public override string GetName()
        {
            return "Html preview";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // If this throws, html stays null and ExecThread throws the fatal error instead of
            // returning it.
            this.html = excelUtils.ExportToHtmlPreview(this.absFilepath, this.sheetName, this.firstColNullable, this.firstRowNullable, this.lastColNullable, this.lastRowNullable, this.limit, this.tableWidth);
        }
    }

    //*****************************************************************************
    //*****************************************************************************
    //*****************************************************************************
    public class ETP_SheetSize : AWorkerThreadParams
    {
        public string sheetName;

        //output
        public int? firstCol = null;
        /// <summary>
        /// These start null and are overwritten through the out arguments below.
        /// </summary>
        public int? firstRow = null;
        public int? lastCol = null;
        public int? lastRow = null;

        //***********
        public ETP_SheetSize(string absFilepath, string sheetName)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
        }

        //***********
        public override string GetName()
        {
            return "Sheet size";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // The out arguments write straight into the public fields, and
            // ExcelUtilsLocal.GetSheetSize copies them to its own out parameters after polling
            // ends. An out argument is always assigned on a normal return, so any null seen there
            // was set by ExcelUtils.
            excelUtils.GetSheetSize(this.absFilepath, this.sheetName, out this.firstCol, out this.firstRow, out this.lastCol, out this.lastRow);
        }
    }

    //*****************************************************************************
    //*****************************************************************************
    //*****************************************************************************
    public class ETP_SelectSheet : AWorkerThreadParams
    {
        public string sheetName;

        //***********
        public ETP_SelectSheet(string absFilepath, string sheetName)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
        }

        //***********
        public override string GetName()
        {
            return "Select sheet";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // There is no output field: success shows only as done, and failure only as the fatal
            // error ExecThread rethrows.
            excelUtils.SelectSheet(this.absFilepath, this.sheetName);
        }
    }

    //*****************************************************************************
    //*****************************************************************************
    //*****************************************************************************
    public class ETP_ExportRangeToHtml : AWorkerThreadParams
    {
        public string sheetName;
        public int? firstColNullable;
        public int? firstRowNullable;
        public int? lastColNullable;
        public int? lastRowNullable;
        public string absDestFilePath;

        //output
        public bool? result = null;

        //***********
        public ETP_ExportRangeToHtml(string absFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string absDestFilePath)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
            this.firstColNullable = firstColNullable;
            this.firstRowNullable = firstRowNullable;
            this.lastColNullable = lastColNullable;
            this.lastRowNullable = lastRowNullable;
            this.absDestFilePath = absDestFilePath;
        }

        //***********
        public override string GetName()
        {
            // Shares its name with ETP_ExportFileToHtml, so thread names and log entries don't
            // tell the two HTML exports apart.
            return "Export to HTML";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // Calls the range overload of ExportToHtml. result stays null on failure, and
            // ExcelUtilsLocal.ExportRangeToHtml treats null as false.
            this.result = excelUtils.ExportToHtml(this.absFilepath, this.sheetName, this.firstColNullable, this.firstRowNullable, this.lastColNullable, this.lastRowNullable, this.absDestFilePath);
        }
    }

    //*****************************************************************************
    //*****************************************************************************
    //*****************************************************************************
    public class ETP_SheetNames : AWorkerThreadParams
    {
        //output
        public List<string> sheetNames;

        //***********
        public ETP_SheetNames(string absFilepath)
            : base(absFilepath)
        {
        }

        //***********
        public override string GetName()
        {
            return "Sheet names";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            this.sheetNames = excelUtils.GetSheetNames(this.absFilepath);
        }
    }

    //*****************************************************************************
    //*****************************************************************************
    //*****************************************************************************
    class ThreadManager
    {
        /// <summary>
        /// The single job this manager runs. Its output fields are written on the worker thread and
        /// read by the polling thread.
        /// </summary>
        AWorkerThreadParams workerThreadParams;
        /// <summary>
        /// Set only after ExecuteUtilsMethod returns normally, so an abort or exception leaves it
        /// false.
        /// </summary>
        bool done;
        /// <summary>
        /// Set only for an ordinary exception. Together with done it drives
        /// WorkerThreadInfo_Utils.IsBusy.
        /// </summary>
        MyError fatalError;

        //*********************
        public ThreadManager(AWorkerThreadParams workerThreadParams)
        {
            this.workerThreadParams = workerThreadParams;
        }

        //*********************
        public bool IsDone()
        {
            return this.done;
        }

        //*********************
        public MyError GetFatalError()
        {
            return this.fatalError;
        }


        //*********************
        public void Work()
        {
            // The Impersonator is created before ExcelUtils and disposed after the catch blocks
            // finish, so the utility call and the error logging both run inside its scope.
            using (Impersonator impersonator = new Impersonator())
            {
                try
                {
                    // A new ExcelUtils is created for every job, so no instance is shared between
                    // calls.
                    ExcelUtils excelUtils = new ExcelUtils();
                    // done is assigned only after this returns, so every output field is filled
                    // before IsBusy can report false.
                    this.workerThreadParams.ExecuteUtilsMethod(excelUtils);

                    //**************
                    this.done = true;
                }
                catch (ThreadAbortException exc)
                {
                    // An abort is logged but not stored as fatalError, so IsBusy stays true. Once
                    // the thread dies, ExecThread's IsAlive check reports "The worker thread has
                    // been cancelled."
                    try
                    {
                        MyError myError = new MyError(exc);
                        eXPorter2Utils.ErrorLog errorLog = new ErrorLog_Imp();
                        // Prefixes the job name, for example "Charts thread aborted: " followed by
                        // the original message.
                        myError.Msg = String.Format("{0} thread aborted: {1}", this.workerThreadParams.GetName(), myError.Msg);
                        errorLog.AddMessage(myError);
                    }
                    catch { }
                }
                catch (Exception exc)
                {
                    try
                    {
                        // fatalError is stored before any logging. The poller still sees the
                        // failure even if building or writing the log entry throws and is
                        // swallowed below.
                        this.fatalError = new MyError(exc);
                        // A second MyError takes the prefixed log message, so the stored one keeps
                        // the original text that ExecThread puts into its exception.
                        MyError myError2 = new MyError(exc);
                        eXPorter2Utils.ErrorLog errorLog2 = new ErrorLog_Imp();
                        myError2.Msg = String.Format("{0} thread error: {1}", this.workerThreadParams.GetName(), myError2.Msg);
                        errorLog2.AddMessage(myError2);
                    }
                    catch { }
                }
            }
        }

    }

    //*****************************************************************************
    //*****************************************************************************
    //*****************************************************************************
    class WorkerThreadInfo_Utils : IDisposable
    {

        /// <summary>
        /// Started by the constructor. Dispose aborts it and sets it to null.
        /// </summary>
        public Thread thread;
        public AWorkerThreadParams workerThreadParams;
        ThreadManager threadManager;

        //********
        public WorkerThreadInfo_Utils
            (AWorkerThreadParams workerThreadParams)
        {
            this.workerThreadParams = workerThreadParams;
            // ThreadManager gets the same params object, so outputs written on the worker land in
            // the object the caller created and still holds.
            this.threadManager = new ThreadManager(workerThreadParams);
            ThreadStart threadStart = new ThreadStart(this.threadManager.Work);
            this.thread = new Thread(threadStart);
            // A background thread doesn't keep the process from exiting while a job is still
            // running.
            this.thread.IsBackground = true;
            // Yields names such as "Export to PDF Worker Thread".
            this.thread.Name = String.Format("{0} Worker Thread", this.workerThreadParams.GetName());
            // Copies the caller's cultures so culture-dependent formatting on the worker matches
            // the calling thread.
            this.thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            this.thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // .NET accepts SetApartmentState only before Start, so this must stay above the Start
            // call.
            this.thread.SetApartmentState(ApartmentState.STA);
            // Starts at once, so constructing this object launches the job.
            this.thread.Start();
        }

        //********
        public bool IsBusy()
        {
            // True while neither flag is set. A normal end sets done, so this returns false with a
            // null error and ExecThread breaks. An exception sets fatalError, so it returns false
            // with an error and ExecThread throws its printed text. An abort sets neither, so it
            // stays true and only IsAlive reveals the end.
            return (
                  !this.threadManager.IsDone()
                  &&
                  this.threadManager.GetFatalError() == null
                  );
        }

        //*********************
        public MyError GetFatalError()
        {
            return this.threadManager.GetFatalError();
        }

        //*********************
        public bool IsAlive()
        {
            // A thread that finished normally is also not alive, so ExecThread asks IsBusy first.
            // Reversing the two checks would turn successful jobs into cancellations.
            return this.thread.IsAlive;
        }

        //*********************
        public void Dispose()
        {
            // The null check makes a second Dispose do nothing.
            if (this.thread != null)
            {
                // If the job is still inside Work's try block, the abort is logged by Work's
                // ThreadAbortException handler.
                this.thread.Abort();
                this.thread = null;
            }
            // After Dispose, IsBusy, GetFatalError and IsAlive would throw, because both
            // references are null.
            this.threadManager = null;
        }
    }
}
