/*
 * Starts the scheduler executable as a child process, picking the 32-bit or any-CPU build from
 * configuration and passing on the loader's own arguments. It waits for the child to finish and
 * logs its start, mode, a nonzero exit code and its closing. Failures are logged, and the loader
 * exits with code 0 whether or not the scheduler succeeded.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Logic.lpExport;

namespace eXPorter2SchedulerLoader
{
    static class Program
    {
        /// <summary>
        /// Callatt pont.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                //argok összefűzése
                string param = "";
                if (args != null && args.Length > 0)
                {
                    foreach (string item in args)
                    {
                        // A space follows each argument, so "a" and "b" become "a b " with a
                        // trailing space; quoting of the arguments is not kept.
                        param += item;
                        param += " ";
                    }
                }

                LogEntry(string.Format("Scheduler loader started with params: \"{0}\". ({1})", param, DateTime.Now));

                bool is32 = AppConfiguration.Is32BitMode_ReadOnly;
                string exeFilename = is32 ? Constants.schedulerExeFilename_32 : Constants.schedulerExeFilename_any;

                LogEntry(string.Format("Scheduler loader mode: {0}. ({1})",
                    is32 ? "32bit" : "any cpu", DateTime.Now));
                
                ProcessStartInfo psi = new ProcessStartInfo(exeFilename, param);
                // With shell execution off, a failed start throws instead of showing a dialog, and
                // the catch below logs it.
                psi.UseShellExecute = false;
                psi.ErrorDialog = false;

                Process pr = new Process();
                pr.StartInfo = psi;
                pr.Start();
                // Blocks until the scheduler ends, so that ExitCode and ExitTime can be read.
                pr.WaitForExit();
                
                if (pr.ExitCode != 0)
                {
                    string msg = "Scheduler error.";
                    msg += string.Format(" ({0})", pr.ExitTime);

                    LogEntry(msg);
                }
                
                LogEntry(string.Format("Scheduler loader closed. ({0})", DateTime.Now));
            }
            catch (Exception ex)
            {
                LogEntry(string.Format("Scheduler loader error: {0} ({1})", ex.Message, DateTime.Now));
            }
            
            Environment.Exit(0); //alkalmazás és szálainak azonnali leállítása
        }

        /// <summary>
        /// Naplóbejegyzés rögzítése.
        /// </summary>
        /// <param name="msg">bejegyzési szöveg.</param>
        private static void LogEntry(string msg)
        {
            // Exceptions while logging are swallowed, so a failing log cannot throw out of the
            // catch block in Main.
            try
            {
                CommonLog log = new CommonLog();
                log.AddMessage("[SchedulerLoader] " + msg);
            }
            catch
            {
            }
        }
    }
}
