using System;
using System.Runtime.InteropServices;

namespace eXPorter2OfficeServer.helpers
{
    // COM interface.
    // Interface is implementated by .NET object.
    // Handles errors on incoming request from other process (server),
    // and messages sent by Windows.
    [ComImport, Guid("00000016-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IOleMessageFilter {

        [PreserveSig]
        int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int
            dwTickCount, IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount,
            int dwRejectType);

        [PreserveSig]
        int MessagePending(IntPtr hTaskCallee, int dwTickCount,
            int dwPendingType);
    }

    /// <summary>
    /// Same GUID as IOleMessageFilter, so COM treats both as one interface; the class implements
    /// this declaration.
    /// </summary>
    [ComImport, Guid("00000016-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMessageFilter {

        [PreserveSig]
        int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int
            dwTickCount, IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount,
            int dwRejectType);

        [PreserveSig]
        int MessagePending(IntPtr hTaskCallee, int dwTickCount,
            int dwPendingType);
    }

    // Helper class which runs IOleMessageFilter object in the context
    // of the client application.
    internal class MessageFilter : MarshalByRefObject, IDisposable, IMessageFilter
    {
	    private const int SERVERCALL_ISHANDLED = 0;
	    private const int PENDINGMSG_WAITNOPROCESS = 2;
	    private const int SERVERCALL_RETRYLATER = 2;
	
    	/// <summary>
    	/// Registration applies only to the calling thread and fails on a thread that is not
    	/// single-threaded apartment. The filter it replaces comes back in the out parameter.
    	/// </summary>
    	[DllImport("ole32.dll")]
	    private static extern int CoRegisterMessageFilter(IMessageFilter
		    lpMessageFilter, out IMessageFilter
		    lplpMessageFilter);

	    private bool disposed;
	    private IMessageFilter oldFilter;

	    internal MessageFilter()
	    {
		    this.disposed = false;

		    // Without COM (Mono on Linux) there is no message filter to register; the instance
		    // counts as disposed, so nothing is put back either.
		    if (Environment.OSVersion.Platform == PlatformID.Unix) {
			    this.disposed = true;
			    return;
		    }

		    // Register message filter to handle concurrency.
		    int hr = MessageFilter.CoRegisterMessageFilter(this,
			    out this.oldFilter);

		    // A negative HRESULT means the filter was not registered.
		    if (hr < 0) {
			    throw new Exception("MessageFilter could not be " +
				    "created. This page needs to have " +
				    "'AspCompat' set to 'true'.");
		    }
	    }

	    ~MessageFilter()
	    {
		    this.Dispose();
	    }

	    public void Dispose()
	    {
		    // The flag makes the previous filter be put back only once, even if Dispose is called
		    // again or the finalizer runs.
		    if (!this.disposed) {
			    IMessageFilter dummy;
			    MessageFilter.CoRegisterMessageFilter(this.oldFilter,
				    out dummy);

			    this.disposed = true;
			    GC.SuppressFinalize(this);
		    }
	    }

	    // IOleMessageFilter methods
	    int IMessageFilter.HandleInComingCall(int dwCallType,
		    IntPtr threadIdCaller, int dwTickCount,
		    IntPtr lpInterfaceInfo)
	    {
		    // Every incoming call is accepted.
		    return SERVERCALL_ISHANDLED;
	    }

	    /// <summary>
	    /// Values of 0 or more mean retry. A call the server rejects outright is cancelled; a busy
	    /// Excel call is retried every 100 ms for as long as it stays busy.
	    /// </summary>
	    int IMessageFilter.RetryRejectedCall(IntPtr threadIDCallee,
		    int dwTickCount, int dwRejectType)
	    {
		    // Return value is a delay in milliseconds after which
		    // COM retries the rejected call; -1 cancels it.
		    if (dwRejectType != SERVERCALL_RETRYLATER) {
			    return -1;
		    }
		    return 100;
	    }

	    int IMessageFilter.MessagePending(IntPtr threadIDCallee,
		    int dwTickCount, int dwPendingType)
	    {
		    // If we return 'PENDINGMSG_WAITNOPROCESS', meaning
		    // that the call is pending and we don't want to process
		    // it, COM will handle the message and return to our
		    // original call that is pending.
		    return PENDINGMSG_WAITNOPROCESS;
	    }
    }
}
