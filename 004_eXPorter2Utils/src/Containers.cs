/*
 * Decides which session and context store the current code sees, based on the caller. Inside an
 * ASP.NET request it uses wrappers over HttpContext. On threads named as EP/LP export workers it
 * uses containers keyed by ManagedThreadId. On threads named "WS Thread <id>" it uses containers
 * registered by CreateWSSessionAndContext, and anywhere else one static scheduler pair shared by
 * all such threads. The thread name therefore selects the storage. A worker or WS thread whose
 * containers were not registered beforehand throws on access. MakeCopyOfSessionAndContextForThread
 * runs on the launching thread and seeds a worker's containers from that thread's current session
 * and items.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using System.Web;
using System.Threading;
using System.Collections;

namespace eXPorter2Utils
{
    public class Containers
    {
        /// <summary>
        /// Compared against Thread.CurrentThread.Name to route the thread to the per-thread worker
        /// containers.
        /// </summary>
        public static readonly String lpExportWorkerThreadName = "LP Export Worker Thread";
        public static readonly String epExportWorkerThreadName = "EP Export Worker Thread";
        private static readonly String wsThreadNameStart = "WS Thread ";

        /// <summary>
        /// For example, session 42 gives "WS Thread 42"; GetWSThreadId parses that back to 42.
        /// </summary>
        public static string GetWSThreadName(int sessionId)
        {
            return wsThreadNameStart + sessionId.ToString();
        }

        /// <summary>
        /// Returns null for a null name, a different prefix, or a suffix that is not an int such as
        /// "WS Thread x".
        /// </summary>
        private static int? GetWSThreadId(String threadName)
        {
            threadName = threadName??"";
            if (threadName.StartsWith(wsThreadNameStart))
            {
                string wsSessionIdStr = threadName.Substring(wsThreadNameStart.Length);
                int wsSessionId;
                if (Int32.TryParse(wsSessionIdStr, out wsSessionId))
                {
                    return wsSessionId;
                }
            }
            return null;
        }
        
        /// <summary>
        /// One instance shared by every thread that matches none of the other rules, so that data
        /// is visible across all of them.
        /// </summary>
        private static ISessionContainer schedulerSession = new SchedulerSession();
        private static ISessionContainer webSession = new WebSession();

        /// <summary>
        /// Entries are added by MakeCopyOfSessionAndContextForThread, keyed by the ManagedThreadId
        /// of the thread that will read them.
        /// </summary>
        private static Dictionary<int, WorkerThreadSession> epLpExportWorkerSessionDict = new Dictionary<int, WorkerThreadSession>();
        private static Dictionary<int, WorkerThreadContext> epLpExportWorkerContextDict = new Dictionary<int, WorkerThreadContext>();

        private static Dictionary<int, WSSession> wsSessionDict = new Dictionary<int, WSSession>();
        private static Dictionary<int, WSContext> wsContextDict = new Dictionary<int, WSContext>();

        /// <summary>
        /// Guards all four dictionaries above.
        /// </summary>
        private static readonly object containersLock = new object();

        /// <summary>
        /// The web session wins only when the request has session state. A request without a
        /// session falls through to the thread-name checks and usually ends up with the scheduler
        /// session.
        /// </summary>
        public static ISessionContainer SessionContainer
        {
            get
            {
                if (HttpContext.Current!=null && HttpContext.Current.Session != null)
                {
                    return webSession;
                }
                else if (Thread.CurrentThread.Name==lpExportWorkerThreadName || Thread.CurrentThread.Name == epExportWorkerThreadName)
                {
                    int managedThreadId = Thread.CurrentThread.ManagedThreadId;
                    // The lookup runs under containersLock. It throws when the worker thread was
                    // started without its containers being registered first.
                    lock (containersLock)
                    if (epLpExportWorkerSessionDict.ContainsKey(managedThreadId))
                    {
                        return epLpExportWorkerSessionDict[managedThreadId];
                    }
                    else
                    {
                        throw new Exception("Session container not found for the current EP/LP Export thread.");
                    }
                }
                else
                {
                    int? wsSessionId = GetWSThreadId(Thread.CurrentThread.Name);
                    if (wsSessionId.HasValue)
                    {
                        lock (containersLock)
                        if(wsSessionDict.ContainsKey(wsSessionId.Value))
                        {
                            return wsSessionDict[wsSessionId.Value];
                        }
                        else
                        {
                            throw new Exception("Session container not found for the current WS session.");
                        }
                    }
                    else
                    {
                        return schedulerSession;
                    }
                }
            }
        }

        private static IContextContainer schedulerContext = new SchedulerContext();
        private static IContextContainer webContext = new WebContext();
        /// <summary>
        /// Unlike SessionContainer, any current HttpContext selects the web context, even when the
        /// request has no session.
        /// </summary>
        public static IContextContainer ContextContainer
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    return webContext;
                }
                else if (Thread.CurrentThread.Name == lpExportWorkerThreadName || Thread.CurrentThread.Name == epExportWorkerThreadName)
                {
                    int managedThreadId = Thread.CurrentThread.ManagedThreadId;
                    lock (containersLock)
                    if (epLpExportWorkerContextDict.ContainsKey(managedThreadId))
                    {
                        return epLpExportWorkerContextDict[managedThreadId];
                    }
                    else
                    {
                        throw new Exception("Context container not found for the current EP/LP Export thread.");
                    }
                }
                else
                {
                    int? wsSessionId = GetWSThreadId(Thread.CurrentThread.Name);
                    if (wsSessionId.HasValue)
                    {
                        lock (containersLock)
                        if (wsContextDict.ContainsKey(wsSessionId.Value))
                        {
                            return wsContextDict[wsSessionId.Value];
                        }
                        else
                        {
                            throw new Exception("Context container not found for the current WS session.");
                        }
                    }
                    else
                    {
                        return schedulerContext;
                    }               
                }
            }
        }

        /// <summary>
        /// Overwrites any existing pair for the same id, which discards the data it held.
        /// </summary>
        public static void CreateWSSessionAndContext(int sessionId)
        {
            var session = new WSSession(sessionId);
            var context = new WSContext();
            lock (containersLock)
            {
                wsSessionDict[sessionId] = session;
                wsContextDict[sessionId] = context;
            }
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        public static void DeleteWSSessionAndContext(int sessionId)
        {
            lock (containersLock)
            {
                wsSessionDict.Remove(sessionId);
                wsContextDict.Remove(sessionId);
            }
        }

        //method for copying session data from the current request (Web context, or WS session)
        //to the newly created ExportWorkerThread, to prevent data losing after updating UI in EP window.
        public static void MakeCopyOfSessionAndContextForThread(int managedThreadId)
        {
            // Must be called with the new thread's ManagedThreadId before that thread reads
            // SessionContainer or ContextContainer. The containers are registered under the lock
            // and filled afterwards.
            var session = new WorkerThreadSession();
            var context = new WorkerThreadContext();
            lock (containersLock)
            {
                epLpExportWorkerSessionDict[managedThreadId] = session;
                epLpExportWorkerContextDict[managedThreadId] = context;
            }


            if (HttpContext.Current != null)
            {
                if (HttpContext.Current.Session != null)
                {
                    // Copies references only, so the worker and the request share the same value
                    // objects while keys stay separate.
                    foreach (String key in HttpContext.Current.Session.Keys)
                    {
                        session[key] = HttpContext.Current.Session[key];
                    }
                }

                IEnumerator it = HttpContext.Current.Items.Keys.GetEnumerator();
                while (it.MoveNext())
                {
                    Object key = it.Current;
                    context.Items[key] = HttpContext.Current.Items[key];
                }
            }
            else
            {
                // A caller that is neither a web request nor a WS thread, such as the scheduler,
                // leaves the new containers empty.
                int? wsSessionId = GetWSThreadId(Thread.CurrentThread.Name);
                lock (containersLock)
                if (wsSessionId.HasValue)
                {
                    if (wsSessionDict.ContainsKey(wsSessionId.Value))
                    {
                        var wsSession = wsSessionDict[wsSessionId.Value];
                        foreach (String key in wsSession.Keys)
                        {
                            session[key] = wsSession[key];
                        }
                    }

                    if (wsContextDict.ContainsKey(wsSessionId.Value))
                    {
                        IContextContainer wsContext = wsContextDict[wsSessionId.Value];
                        foreach (Object key in wsContext.Keys)
                        {
                            context.Items[key] = wsContext.Items[key];
                        }
                    }
                }
            }
        }

    }


    /// <summary>
    /// A dictionary-backed session for code that runs outside a web request. A missing key reads as
    /// null instead of throwing, and SessionID is null.
    /// </summary>
    public class SchedulerSession : ISessionContainer
    {

        private Dictionary<string, Object> dict = new Dictionary<string, object>();

        public object this[string key]
        {
            get
            {
                if (dict.ContainsKey(key))
                {
                    return dict[key];
                }
                return null;
            }
            set
            {
                dict[key] = value;
            }
        }

        public void Clear()
        {
            dict.Clear();
        }

        public System.Collections.IEnumerable Keys
        {
            get
            {
                return dict.Keys;
            }
        }

        public virtual String SessionID
        {
            get { return null; }
        }

    }

    public class WorkerThreadSession : SchedulerSession
    {

    }

    public class WSSession : SchedulerSession
    {
        private int wsSessionID;
        public WSSession(int wsSessionID)
        {
            this.wsSessionID = wsSessionID;
        }
        
        /// <summary>
        /// Reports the WS session id as text, for example "42".
        /// </summary>
        public override string SessionID
        {
            get { return wsSessionID.ToString(); }
        }
    }

    /// <summary>
    /// Forwards every access to HttpContext.Current.Session, so it only works on a request thread
    /// that has session state. Clear always throws.
    /// </summary>
    public class WebSession : ISessionContainer
    {

        public object this[string key]
        {
            get
            {
                return HttpContext.Current.Session[key];
            }
            set
            {
                HttpContext.Current.Session[key] = value;
            }
        }

        public void Clear()
        {
            throw new Exception("Session clearing should not be necessary.");            
        }

        public System.Collections.IEnumerable Keys
        {
            get
            {
 	            return HttpContext.Current.Session.Keys;
            }
        }

        public string SessionID
        {
            get
            {
                return HttpContext.Current.Session.SessionID;
            }
        }
    }

    //implementation for non-web context (scheduler is independent, and WSContext, ExportWorkerContext)
    public class SchedulerContext : IContextContainer
    {
        /// <summary>
        /// A private dictionary per instance, so each worker or WS context holds its own items.
        /// </summary>
        IDictionary items = new Dictionary<object, object>();
        public IDictionary Items
        {
            get
            {
                return items;
            }
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerable Keys
        {
            get
            {
                return items.Keys;
            }
        }
    }

    public class WorkerThreadContext : SchedulerContext
    { }

    public class WSContext : SchedulerContext
    { }

    public class WebContext : IContextContainer
    {

        public IDictionary Items
        {
            get
            {
                return HttpContext.Current.Items;
            }
        }

        /// <summary>
        /// Does nothing; request items are left to ASP.NET.
        /// </summary>
        public void Clear()
        {

        }

        public IEnumerable Keys
        {
            get
            {
                return HttpContext.Current.Items.Keys;
            }
        }
    }

}
