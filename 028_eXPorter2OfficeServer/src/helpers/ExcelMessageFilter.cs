using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace eXPorter2OfficeServer.helpers
{
    class ExcelMessageFilter : IOleMessageFilter
    {
        [DllImportAttribute("Ole32.dll", EntryPoint = "CoRegisterMessageFilter")]
        private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        public static void Register()
        {
            IOleMessageFilter newFilter = new ExcelMessageFilter();
            IOleMessageFilter outFilter = null;
            CoRegisterMessageFilter(newFilter, out outFilter);
        }

        public static void Revoke()
        {
            IOleMessageFilter outFilter = null;
            CoRegisterMessageFilter(null, out outFilter);
        }

        #region IOleMessageFilter Members

        int IOleMessageFilter.HandleInComingCall(int dwCallType,
            IntPtr hTaskCaller, int dwTickCount, IntPtr
            lpInterfaceInfo)
        {
            return 0;
        }

        int IOleMessageFilter.RetryRejectedCall(IntPtr
            hTaskCallee, int dwTickCount, int dwRejectType)
        {
            if (dwRejectType == 2)
            {
                return 99;
            }
            return -1;
        }

        int IOleMessageFilter.MessagePending(IntPtr hTaskCallee,
            int dwTickCount, int dwPendingType)
        {
            return 2;
        }

        #endregion
    }
}
