using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using eXPorter2OfficeServer;

namespace eXPorter2OfficeServer.helpers
{
    class ExcelKiller_old
    {
        private static Dictionary<int, int> pidDict = new Dictionary<int, int>();

        [DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        public static Application CreateExcelInstance()
        {
            List<int> lastPids = GetExcelPids();
            Application oExcel = new ApplicationClass();
            List<int> newPids = GetExcelPids();

            int? newPid = null;
            foreach (int pid in newPids)
            {
                if (!lastPids.Contains(pid))
                {
                    newPid = pid;
                    break;
                }
            }
            if (newPid.HasValue)
            {
                SaveExcelPid(oExcel.Application.Hwnd, newPid.Value);
            }
            else
            {
                ErrorLog log = new ErrorLog();
                log.AddMessage("[open Excel] cannot obtain the PID of the new Excel process.");
            }

            return oExcel;
        }

        private static void SaveExcelPid(int hwnd, int pid)
        {
            pidDict[hwnd] = pid;
        }
        private static int? GetExcelPid(int hwnd)
        {
            if(pidDict.ContainsKey(hwnd))
            {
                return pidDict[hwnd];
            }
            return null;
        }

        private static void RemoveExcelPid(int hwnd)
        {
            pidDict.Remove(hwnd);
        }

        private static List<int> GetExcelPids()
        {
            Process[] processes = Process.GetProcesses();

            List<int> result = new List<int>();

            foreach (Process p in processes)
            {
                if (p.ProcessName == "EXCEL")
                {
                    result.Add(p.Id);
                }
            }

            return result;
        }


        public static int? GetExcelMainWindowHandle(Application oExcel)
        {
            try
            {
                return oExcel.Application.Hwnd;
            }
            catch (Exception ex)
            {
                ErrorLog log = new ErrorLog();
                log.AddMessage("[get excel hwnd] Exception : " + ex.Message);
                return null;
            }
        }

        private static bool TryKillProcessByMainWindowHwnd(int hWnd)
        {

            ErrorLog log = new ErrorLog();
            uint pid;
            try
            {
                GetWindowThreadProcessId(new IntPtr(hWnd), out pid);
            }
            catch (Exception ex)
            {
                log.AddMessage("[kill excel] GetWindowThreadProcessId Exception : " + ex.Message);
                return false;
            }

            if (pid == 0)
            {
                log.AddMessage(string.Format("[kill excel] no process id by hwnd. Hwnd = {0}", hWnd));
                return false;
            }
            else
            {
                try
                {
                    Process.GetProcessById((int)pid).Kill();
                }
                catch (ArgumentException argEx)
                {
                    log.AddMessage("[kill excel] Argument Exception: " + argEx.Message);
                    return false;
                }
                catch (System.ComponentModel.Win32Exception w32Ex)
                {
                    log.AddMessage("[kill excel] Win32 Exception: " + w32Ex.Message);
                    return false;
                }
                catch (NotSupportedException nsEx)
                {
                    log.AddMessage("[kill excel] Not Supported Exception: " + nsEx.Message);
                    return false;
                }
                catch (InvalidOperationException ioEx)
                {
                    log.AddMessage("[kill excel] Invalid Operation Exception: " + ioEx.Message);
                    return false;
                }
                catch (Exception ex)
                {
                    log.AddMessage("[kill excel] Exception: " + ex.Message);
                    return false;
                }

                log.AddMessage("[kill excel] ok");
                return true;
            }
        }

        private static bool TryKillProcessByPid(int pid)
        {
            ErrorLog log = new ErrorLog();
            try
            {
                Process[] processes = Process.GetProcesses();
                foreach (Process process in processes)
                {
                    if(process.Id == pid)
                    {
                        process.Kill();
                        log.AddMessage("[kill excel by pid] ok");
                        return true;
                    }
                }
                log.AddMessage("[kill excel by pid] no process found");
            }
            catch (Exception ex)
            {
                log.AddMessage("[kill excel by pid] Exception: " + ex.Message);
            }

            return false;
        }

        public static void KillExcel(int? hWnd)
        {
            ErrorLog log;
            if (!hWnd.HasValue)
            {
                log = new ErrorLog();
                log.AddMessage("[kill excel] no hwnd");
                return;
            }

            bool result = TryKillProcessByMainWindowHwnd(hWnd.Value);
            if(!result && hWnd.HasValue)
            {
                int? pid = GetExcelPid(hWnd.Value);
                if (!pid.HasValue)
                {
                    log = new ErrorLog();
                    log.AddMessage("[kill excel] no pid");
                    return;
                }
                result = TryKillProcessByPid(pid.Value);
            }
        }
    }
}
