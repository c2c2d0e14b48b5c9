/*
 * Writes timestamped error entries to "log.txt" through the CLogWriter base. Each entry is
 * "[timestamp] text" followed by a separator line of dashes.
 */
using System;

namespace eXPorter2Utils
{
    public class ErrorLog : CLogWriter
    {
        public static readonly string fileName = "log.txt";
        public ErrorLog(TimeSpan minDelayBetweenTrimmings, string appDirectory, int maxLogSizeKB, int maxLogFileCount)
            : base(fileName, null, minDelayBetweenTrimmings, appDirectory, maxLogSizeKB, maxLogFileCount)
        {
        }

        /// <summary>
        /// Virtual, so a subclass can change the entry layout that both AddMessage overloads use.
        /// </summary>
        protected virtual void WriteLineWithDate(string text)
        {
            WriteLine(string.Format("[{0}] {1}\r\n----------", PrintFullDateTime(), text));
        }

        public void AddMessage(string text)
        {
            WriteLineWithDate(text);
        }

        public void AddMessage(eXPorter2Common.MyError error)
        {
            WriteLineWithDate(error.Print());
        }
    }
}
