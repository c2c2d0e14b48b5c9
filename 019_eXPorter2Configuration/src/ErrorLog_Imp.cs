/*
 * Error log configured from AppConfiguration's log limits and the application directory, writing
 * each line under impersonation.
 */
using eXPorter2Utils;
using System;

namespace eXPorter2Configuration
{
    public class ErrorLog_Imp : ErrorLog
    {
        public ErrorLog_Imp()
            : base(new TimeSpan(AppConfiguration.LogTrimDelayHours, 0, 0), FolderManager.GetAppDirectory(), AppConfiguration.MaxLogSizeKB, AppConfiguration.MaxLogFileCount)
        {
        }
        /// <summary>
        /// The impersonation covers only this write; the identity is restored when the using block
        /// ends.
        /// </summary>
        protected override void WriteLineWithDate(string text)
        {
            using (new Impersonator())
            {
                base.WriteLineWithDate(text);
            }
        }
    }
}
