/*
 * Declares P/Invoke entry points into user32 and kernel32 for ending a task by window handle,
 * finding a top-level window by class or title, getting the process id that owns a window, and
 * setting the thread's last-error code.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace eXPorter2OfficeServer.helpers {
    internal class Win32 {
        [DllImport("user32.dll", EntryPoint = "EndTask")]
        public static extern int EndTask(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, ref int lpdwProcessId);

        [DllImport("kernel32.dll", EntryPoint = "SetLastError")]
        public static extern IntPtr SetLastError(int dwErrCode);
    }
}
