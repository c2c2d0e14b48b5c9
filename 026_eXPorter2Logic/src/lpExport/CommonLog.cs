/*
 * Fans each linked-process logging event out to two writers, a main log and a detailed log, which
 * are created together in the constructor. The static CreateLogFiles prepares the files of both
 * logs and of the import log for a given user name. Every forwarding method calls the main log
 * first and the detailed log second inside a try/catch that discards any exception, so a logging
 * failure never reaches the caller. A throw from the main log skips the detailed log call for that
 * event. AddMessage reaches only the detailed log.
 */
using eXPorter2Configuration;
using eXPorter2Logic.lp;
using System;
using System.Web;

namespace eXPorter2Logic.lpExport
{
    public class CommonLog
    {
        public MainLog mainLog { get; private set; }
        public DetailedLog detailedLog { get; private set; }

        /// <summary>
        /// An exception from any of the three calls skips the calls after it and is swallowed.
        /// </summary>
        public static void CreateLogFiles(String userName)
        {
            try
            {
                CLogWriter_Imp.CreateLogFile(MainLog.fileName, userName);
                CLogWriter_Imp.CreateLogFile(DetailedLog.fileName, userName);
                CLogWriter_Imp.CreateLogFile(eXPorter2Logic.exportImport.LogImport.fileName, userName);
            }
            catch
            {
                //not disaster
            }
        }

        /// <summary>
        /// Both writers take the user name from Current.user at the moment this object is built.
        /// </summary>
        public CommonLog()
        {
            this.mainLog = new MainLog();
            this.detailedLog = new DetailedLog();
        }

        public void OnStartLP(String lpName)
        {
            try
            {
                this.mainLog.OnStartLP(lpName);
                this.detailedLog.OnStartLP(lpName);
            }
            catch
            {
            }
        }

        public void OnEndLP()
        {
            try
            {
                this.mainLog.OnEndLP();
                this.detailedLog.OnEndLP();
            }
            catch
            {
            }
        }

        /// <summary>
        /// OnStepBegin and OnStepEnd must be called as a pair, because the main log leaves the step
        /// title line open until OnStepEnd finishes it.
        /// </summary>
        public void OnStepBegin(LPLine line)
        {
            try
            {
                this.mainLog.OnStepBegin(line);
                this.detailedLog.OnStepBegin(line);
            }
            catch
            {
            }
        }

        public void OnStepEnd(CLPStepExportResult stepResult)
        {
            try
            {
                this.mainLog.OnStepEnd(stepResult);
                this.detailedLog.OnStepEnd(stepResult);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Free-form messages go only to the detailed log, so the main log stays one line per step.
        /// </summary>
        public void AddMessage(String text)
        {
            try
            {
                this.detailedLog.AddMessage(text);
            }
            catch
            {
            }
        }
    }
}
