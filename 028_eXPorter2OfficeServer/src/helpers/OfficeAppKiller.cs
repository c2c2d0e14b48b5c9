/*
 * Tracks the Office processes that this server starts so that each one can be ended later, even
 * when its window cannot be found. At creation, a subclass passes in the pids that appeared after
 * its start. These, with a caption and a window handle, go into a static dictionary shared by
 * every killer and guarded by a mutex. For Excel with the configuration flag set, they also go to
 * an external record via ExcelInstanceRepoProxy. A kill looks the id up locally first and falls
 * back to that record. It ends the instance by window handle or caption, or else by the one
 * candidate pid still running, and then drops the entries.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using eXPorter2Utils;

namespace eXPorter2OfficeServer.helpers
{
    abstract class OfficeAppKiller
    {
        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// This is the process name without an extension. It is used both for the lookup by name
        /// and for the exact comparison in GetAllOfficeAppPids.
        /// </summary>
        protected abstract string GetProcessName();

        /// <summary>
        /// This is the upper limit for polling for a newly started process. It is checked every 100
        /// ms in GetPossibleOfficeAppPids.
        /// </summary>
        private static TimeSpan maxTimeToWaitForPossibleOfficeAppPids = new TimeSpan(0, 0, 10);

        private static Mutex localDictMutex = new Mutex();
        /// <summary>
        /// The dictionary is static, so all subclasses share one id space and one table. It is read
        /// and written only while localDictMutex is held.
        /// </summary>
        private static Dictionary<int, LocalOfficeAppInstanceInfo> localDict = new Dictionary<int, LocalOfficeAppInstanceInfo>();
        /// <summary>
        /// Entries older than this are removed whenever any killer is constructed, so instances
        /// that are never killed do not pile up.
        /// </summary>
        private static readonly TimeSpan maxLifeTimeForLocalDictEntry = new TimeSpan(24, 0, 0);

        protected OfficeAppKiller()
        {
            LocalLogClearOldEntries();
        }

        /// <summary>
        /// Polls until at least one process with this name is running that was not in the snapshot
        /// taken before the start. After 10 seconds it logs the timeout and returns the empty list.
        /// </summary>
        protected List<int> GetPossibleOfficeAppPids(List<int> oldOfficeAppPids)
        {
            List<int> possibleOfficeAppPids;

            DateTime startTime = DateTime.Now;

            // Without Windows (Mono on Linux) the Office stand-in runs in this process: no Office
            // process shows up, so none is waited for (each instance waited the full 10 seconds).
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                return new List<int>();
            }

            // A new process may take a moment to appear, so the comparison is repeated every 100
            // ms. The result is always a list, never null.
            while (true)
            {
                possibleOfficeAppPids = ActualGetPossibleOfficeAppPids(oldOfficeAppPids);
                if (possibleOfficeAppPids.Count > 0)
                {
                    break;
                }

                TimeSpan elapsedTime = DateTime.Now - startTime;
                if (elapsedTime >= maxTimeToWaitForPossibleOfficeAppPids)
                {
                    ErrorLog errorLog = new ErrorLog();
                    errorLog.AddMessage("[Get Possible Pids] Elapsed max time to wait for Office App process to show up.");
                    break;
                }

                Thread.Sleep(100);
            }

            return possibleOfficeAppPids;
        }

        /// <summary>
        /// Keeps the running pids that are absent from the earlier snapshot. For example, with [10,
        /// 20] before and [10, 20, 30] now, it returns [30].
        /// </summary>
        private List<int> ActualGetPossibleOfficeAppPids(List<int> oldOfficeAppPids)
        {
            List<int> allCurrentPids = GetAllOfficeAppPids();
            List<int> possiblePids = new List<int>();
            foreach (int pid in allCurrentPids)
            {
                if (!oldOfficeAppPids.Contains(pid))
                {
                    possiblePids.Add(pid);
                }
            }
            return possiblePids;
        }

        /// <summary>
        /// Keeps only the candidates that are still running at kill time. A null list yields null,
        /// which KillByPids treats as having no candidate.
        /// </summary>
        private List<int> GetRemainingPossibleOfficeAppPids(List<int> possibleOfficeAppPids)
        {
            if (possibleOfficeAppPids == null)
            {
                return null;
            }

            List<int> allCurrentPids = GetAllOfficeAppPids();
            List<int> remainingPossiblePids = new List<int>();
            foreach (int pid in allCurrentPids)
            {
                if (possibleOfficeAppPids.Contains(pid))
                {
                    remainingPossiblePids.Add(pid);
                }
            }
            return remainingPossiblePids;
        }

        protected List<int> GetAllOfficeAppPids()
        {
            // Only processes of this name are read: reading the name of any other process that
            // ends meanwhile throws.
            Process[] processes = Process.GetProcessesByName(this.GetProcessName());
            List<int> ret = new List<int>();
            foreach (Process process in processes)
            {
                if (process.ProcessName == this.GetProcessName())
                {
                    ret.Add(process.Id);
                }
            }
            return ret;
        }

        /// <summary>
        /// The external record is used only by the Excel killer and only when the configuration
        /// enables it. The Access killer always relies on the local dictionary alone.
        /// </summary>
        private bool useExcelInstanceMdbLog
        {
            get
            {
                return OfficeServerConfiguration.UseExcelInstanceMdbLog && (this is ExcelKiller);
            }
        }

        /// <summary>
        /// A failure of the external record is logged and leaves mdbExcelInstanceId null, so
        /// creation still succeeds with the local entry alone.
        /// </summary>
        protected OfficeAppInstanceId LogCreateOfficeAppInstance(string reason, string caption, int hwnd, List<int> possibleOfficeAppPids)
        {
            int? mdbExcelInstanceId = null;

            if (useExcelInstanceMdbLog)
            {
                try
                {
                    ExcelInstanceRepoProxy excelInstanceRepo = new ExcelInstanceRepoProxy();
                    mdbExcelInstanceId = excelInstanceRepo.CreateExcelInstance(reason, caption, hwnd);
                }
                catch (Exception e)
                {
                    ErrorLog errorLog = new ErrorLog();
                    errorLog.AddMessage(String.Format("[Create Excel instance] Warning: mdb repo error: {0}, stack: {1}", e.Message, e.StackTrace));
                }
            }

            // The returned id always carries the local key. It carries the external record id only
            // when that record was created.
            OfficeAppInstanceId officeAppInstanceId = LocalLogCreateOfficeAppInstance(caption, hwnd, possibleOfficeAppPids, mdbExcelInstanceId);

            // The candidate pids go to the external record as a second call, after the record
            // exists, because it needs the record id.
            LogSavePossibleExcelPids(officeAppInstanceId, possibleOfficeAppPids);

            return officeAppInstanceId;
        }

        private void LogSavePossibleExcelPids(OfficeAppInstanceId officeAppInstanceId, List<int> possibleOfficeAppPids)
        {
            if (useExcelInstanceMdbLog && officeAppInstanceId.mdbExcelInstanceId != null)
            {
                try
                {
                    ExcelInstanceRepoProxy excelInstanceRepo = new ExcelInstanceRepoProxy();
                    excelInstanceRepo.CreateExcelInstanceDetails((int)officeAppInstanceId.mdbExcelInstanceId, possibleOfficeAppPids, null);
                }
                catch (Exception e)
                {
                    ErrorLog errorLog = new ErrorLog();
                    errorLog.AddMessage(String.Format("[Save Possible Excel Pids] Repo error: {0}, stack: {1}", e.Message, e.StackTrace));
                }
            }
        }

        /// <summary>
        /// Returns null with no caption and hwnd 0 when the external record is not in use, has no
        /// id, or fails. The kill then has nothing to act on.
        /// </summary>
        private List<int> LogFetchPossibleExcelPids(OfficeAppInstanceId excelInstanceId, out string caption, out int hwnd)
        {
            if (useExcelInstanceMdbLog && excelInstanceId.mdbExcelInstanceId != null)
            {
                try
                {
                    ExcelInstanceRepoProxy excelInstanceRepo = new ExcelInstanceRepoProxy();
                    List<int> ret = excelInstanceRepo.GetExcelPossiblePids((int)excelInstanceId.mdbExcelInstanceId, out caption, out hwnd);
                    return ret;
                }
                catch (Exception e)
                {
                    ErrorLog errorLog = new ErrorLog();
                    errorLog.AddMessage(String.Format("[Fetch Possible Excel Pids] Repo error: {0}, stack: {1}", e.Message, e.StackTrace));
                }
            }

            // These out values are reached only when the method does not return from the try
            // block, including after a logged failure.
            caption = null;
            hwnd = 0;
            return null;
        }

        /// <summary>
        /// Deletes the external record after a successful kill. Failures are only logged.
        /// </summary>
        private void LogSaveExcelKilled(OfficeAppInstanceId excelInstanceId)
        {
            if (useExcelInstanceMdbLog)
            {
                if (excelInstanceId.mdbExcelInstanceId != null)
                {
                    try
                    {
                        ExcelInstanceRepoProxy excelInstanceRepo = new ExcelInstanceRepoProxy();
                        excelInstanceRepo.DeleteExcelInstance((int)excelInstanceId.mdbExcelInstanceId);
                    }
                    catch (Exception e)
                    {
                        ErrorLog errorLog = new ErrorLog();
                        errorLog.AddMessage(String.Format("[Save Excel Killed] Repo error: {0}, stack: {1}", e.Message, e.StackTrace));
                    }
                }
            }
        }

        /// <summary>
        /// Records the candidates that remain and the error text when a kill fails, through the
        /// same details call used at creation.
        /// </summary>
        private void LogSavePostponeExcelKill(OfficeAppInstanceId excelInstanceId, List<int> remainingPossibleExcelPids, string errorMsg)
        {
            if (useExcelInstanceMdbLog)
            {
                if (excelInstanceId.mdbExcelInstanceId != null)
                {
                    try
                    {
                        ExcelInstanceRepoProxy excelInstanceRepo = new ExcelInstanceRepoProxy();
                        excelInstanceRepo.CreateExcelInstanceDetails((int)excelInstanceId.mdbExcelInstanceId, remainingPossibleExcelPids, errorMsg);
                    }
                    catch (Exception e)
                    {
                        ErrorLog errorLog = new ErrorLog();
                        errorLog.AddMessage(String.Format("[Save Postpone Excel Kill] Repo error: {0}, stack: {1}", e.Message, e.StackTrace));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the instance counts as ended. That is the case when no window with the
        /// handle or caption exists, when EndTask succeeds, or when the window's process is killed.
        /// It returns false when there is neither a handle nor a caption, or when ending fails.
        /// </summary>
        private bool KillByHwnd(IntPtr hwnd, string caption)
        {
            using (new FakeImpersonator())
            {
                // Without Windows (Mono on Linux) there are no windows to find: as when FindWindow
                // finds none, the instance is treated as already gone.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    return true;
                }

                // The last error is cleared before the window calls, so any later error reading
                // reflects only these calls.
                Win32.SetLastError(0);

                if (Object.Equals(hwnd, IntPtr.Zero))
                {
                    if (String.IsNullOrEmpty(caption))
                    {
                        // Without a caption FindWindow matches any window; the caller tries the
                        // pid candidates instead.
                        return false;
                    }
                    hwnd = Win32.FindWindow(null, caption);
                }

                // A window that cannot be found is taken to mean the instance has already exited.
                if (Object.Equals(hwnd, IntPtr.Zero))
                {
                    return true;
                }

                int pid = 0;
                Win32.GetWindowThreadProcessId(hwnd, ref pid);
                // No owning process was found for the window, so the window itself is asked to
                // end.
                if (pid == 0)
                {
                    int retval = Win32.EndTask(hwnd);
                    if (retval != 0)
                    {
                        return true;
                    }

                    return false;
                }

                // A kill by pid succeeds when KillProcessByPid reports no error text.
                string errorMsg = KillProcessByPid(pid);
                return errorMsg == null;
            }
        }

        /// <summary>
        /// Returns null on success and the exception message on failure. It first asks the process
        /// to close its main window, then kills it if it has not exited yet. A pid that no longer
        /// exists throws inside the try and returns that message.
        /// </summary>
        private string KillProcessByPid(int pid)
        {
            try
            {
                Process process = Process.GetProcessById(pid);
                process.CloseMainWindow();
                // Refresh is needed so that HasExited is read again rather than from the cached
                // process state.
                process.Refresh();
                if (process.HasExited)
                {
                    return null;
                }

                process.Kill();
                return null;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// A pid is killed only when exactly one candidate is still running. With none or with
        /// several, nothing is killed and null is returned, which the caller counts as success.
        /// </summary>
        private string KillByPids(List<int> remainingPossibleOfficeAppPids)
        {
            bool killByPid = remainingPossibleOfficeAppPids != null && remainingPossibleOfficeAppPids.Count == 1;
            string errorMsg = null;
            if (killByPid)
            {
                int pid = remainingPossibleOfficeAppPids[0];
                errorMsg = KillProcessByPid(pid);
            }

            return errorMsg;
        }

        /// <summary>
        /// Looks the instance up in the shared local dictionary first and falls back to the
        /// external record. If neither has it, caption is null, hwnd is 0 and the pid list is null.
        /// </summary>
        protected void KillOfficeAppInstance(OfficeAppInstanceId officeAppInstanceId)
        {
            string caption;
            int hwnd;
            List<int> possibleOfficeAppPids;
            bool foundInLocalDict = LocalLogFetchPossibleOfficeAppPids(officeAppInstanceId, out caption, out hwnd, out possibleOfficeAppPids);
            if (!foundInLocalDict)
            {
                possibleOfficeAppPids = LogFetchPossibleExcelPids(officeAppInstanceId, out caption, out hwnd);
            }

            KillOfficeAppInstance(caption, hwnd, possibleOfficeAppPids, officeAppInstanceId);
        }

        /// <summary>
        /// With caption null, hwnd 0 and pids null, KillByHwnd returns false and KillByPids returns
        /// null. The instance is therefore counted as killed, and its entries are dropped.
        /// </summary>
        private void KillOfficeAppInstance(string caption, int hwnd, List<int> possibleOfficeAppPids, OfficeAppInstanceId officeAppInstanceId)
        {
            IntPtr hwndPtr = new IntPtr(hwnd);

            bool killed = KillByHwnd(hwndPtr, caption);
            if (!killed)
            {
                // Pids are compared against the running processes again at kill time, so processes
                // that have already exited are not counted as candidates.
                List<int> remainingPossibleOfficeAppPids = GetRemainingPossibleOfficeAppPids(possibleOfficeAppPids);
                string errorMsg = KillByPids(remainingPossibleOfficeAppPids);

                killed = errorMsg == null;
                if (!killed)
                {
                    LogSavePostponeExcelKill(officeAppInstanceId, remainingPossibleOfficeAppPids, errorMsg);
                }
            }

            // Only after a kill counts as successful is the instance removed from both logs. A
            // failed attempt keeps the local entry and updates the external details, so a later
            // call can retry.
            if (killed)
            {
                LogSaveExcelKilled(officeAppInstanceId);
                LocalLogOnOfficeAppKilled(officeAppInstanceId);
            }
        }

        /// <summary>
        /// Stores the instance under a random key that is not yet used and returns that key
        /// together with the optional external record id.
        /// </summary>
        private OfficeAppInstanceId LocalLogCreateOfficeAppInstance(string caption, int hwnd, List<int> possibleOfficeAppPids, int? mdbExcelInstanceId)
        {
            localDictMutex.WaitOne();
            try
            {
                LocalOfficeAppInstanceInfo info = new LocalOfficeAppInstanceInfo(caption, hwnd, possibleOfficeAppPids, DateTime.Now);

                int id;
                // The random key is drawn again until it is unused, so an existing entry is never
                // overwritten. Add would throw on a duplicate key.
                do
                {
                    id = Utils.random.Next();
                }
                while (localDict.ContainsKey(id));

                localDict.Add(id, info);

                OfficeAppInstanceId ret = new OfficeAppInstanceId(id, mdbExcelInstanceId);
                return ret;
            }
            finally
            {
                localDictMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Copies the stored caption, handle and pid list while the mutex is held. It returns
        /// false, with null, 0 and null, when the key is absent, for example after the 24-hour
        /// purge.
        /// </summary>
        private bool LocalLogFetchPossibleOfficeAppPids(OfficeAppInstanceId officeAppInstanceId, out string caption, out int hwnd, out List<int> possibleOfficeAppPids)
        {
            localDictMutex.WaitOne();
            try
            {
                if (localDict.ContainsKey(officeAppInstanceId.localOfficeAppInstanceId))
                {
                    LocalOfficeAppInstanceInfo info = localDict[officeAppInstanceId.localOfficeAppInstanceId];
                    caption = info.caption;
                    hwnd = info.hwnd;
                    possibleOfficeAppPids = info.possiblePids;
                    return true;
                }
                else
                {
                    caption = null;
                    hwnd = 0;
                    possibleOfficeAppPids = null;
                    return false;
                }
            }
            finally 
            {
                localDictMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Removing a key that is not present does nothing, so repeated kills of the same id are
        /// harmless here.
        /// </summary>
        private void LocalLogOnOfficeAppKilled(OfficeAppInstanceId officeAppInstanceId)
        {
            localDictMutex.WaitOne();
            try
            {
                if (localDict.ContainsKey(officeAppInstanceId.localOfficeAppInstanceId))
                {
                    localDict.Remove(officeAppInstanceId.localOfficeAppInstanceId);
                }
            }
            finally
            {
                localDictMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Keys are collected first and removed after the enumeration, because removing entries
        /// from the dictionary while it is being enumerated would throw.
        /// </summary>
        private void LocalLogClearOldEntries()
        {
            localDictMutex.WaitOne();
            try
            {
                DateTime now = DateTime.Now;

                List<int> keysToDelete = new List<int>();
                Dictionary<int, LocalOfficeAppInstanceInfo>.Enumerator iter = localDict.GetEnumerator();
                while (iter.MoveNext())
                {
                    TimeSpan elapsedTime = now - iter.Current.Value.entryDateTime;
                    if (elapsedTime > maxLifeTimeForLocalDictEntry)
                    {
                        keysToDelete.Add(iter.Current.Key);
                    }
                }
                if (keysToDelete.Count > 0)
                {
                    foreach (int keyToDelete in keysToDelete)
                    {
                        localDict.Remove(keyToDelete);
                    }
                }
            }
            finally
            {
                localDictMutex.ReleaseMutex();
            }
        }
    }
}
