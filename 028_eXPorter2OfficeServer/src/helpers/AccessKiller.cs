/*
 * Starts Access instances and ends them through the shared OfficeAppKiller bookkeeping.
 * CreateAccessInstance snapshots the running MSACCESS processes, starts Access, polls for the new
 * processes and logs them with Access's window handle. Kill later resolves the logged id back to a
 * window or process to end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Office.Interop.Access;
using Application = Microsoft.Office.Interop.Access.Application;

namespace eXPorter2OfficeServer.helpers
{
    class AccessKiller : OfficeAppKiller
    {
        public AccessKiller()
        {
        }

        public AccessInstanceInfo CreateAccessInstance(string reason)
        {
            // The snapshot must be taken before Access starts, so that the process it starts shows
            // up as new in the comparison below.
            List<int> oldOfficeAppPids = GetAllOfficeAppPids();

            Application oAccess = new Application();

            List<int> possibleOfficeAppPids = GetPossibleOfficeAppPids(oldOfficeAppPids);

            // No caption is known for Access, so ending it later relies on the handle, or failing
            // that on a single remaining candidate pid.
            string caption = null;

            int hwnd = 0;
            try
            {
                // If reading the handle fails, the failure is logged and hwnd stays 0, and the
                // instance is still logged.
                hwnd = oAccess.hWndAccessApp();
            }
            catch (Exception e)
            {
                ErrorLog errorLog = new ErrorLog();
                errorLog.AddMessage(String.Format("[Create Access instance] Warning: failed to get Access HWND: {0}, stack: {1}", e.Message, e.StackTrace));
            }

            OfficeAppInstanceId accessInstanceId = LogCreateOfficeAppInstance(reason, caption, hwnd, possibleOfficeAppPids);

            AccessInstanceInfo accessInstanceInfo = new AccessInstanceInfo(accessInstanceId, oAccess);

            return accessInstanceInfo;
        }


        protected override string GetProcessName()
        {
            return "MSACCESS";
        }

        /// <summary>
        /// A null argument does nothing. Constructing the killer also purges local log entries
        /// older than 24 hours.
        /// </summary>
        public static void Kill(AccessInstanceInfo accessInstanceInfo)
        {
            if (accessInstanceInfo != null)
            {
                AccessKiller accessKiller = new AccessKiller();
                accessKiller.KillOfficeAppInstance(accessInstanceInfo.accessInstanceId);
            }
        }
    }
}
