/*
 * Runs one background thread that calls VersionChecker.ReadVersion at most once per 15-minute
 * interval. The thread checks the shared lastCheck time every half second. ForceRecheck clears
 * lastCheck so the next pass checks at once. OnAppStart must run before result is read, because it
 * creates the checker and starts the thread.
 */
using System;
using System.Threading;

namespace eXPorter2Logic.autoUpdate
{
    public class VersionCheckManager
    {
        private static readonly TimeSpan pollInterval = new TimeSpan(0, 15, 0);
        /// <summary>
        /// The thread object is created once per process, so a second OnAppStart call would try to
        /// start an already started thread, which throws.
        /// </summary>
        static Thread verThread = new Thread(VersionThreadOnStart);
        public static DateTime? lastCheck { get; private set; }
        private static VersionChecker versionChecker;

        public static void OnAppStart()
        {
            bool clientApp = eXPorter2Common.Common.GetEAppName() == eXPorter2Common.Common.EAppName.eXPorter2Client;
            versionChecker = new VersionChecker(clientApp);
            verThread.Name = "Auto Update Manager Thread";
            verThread.IsBackground = true;
            verThread.Start();
        }
        static void VersionThreadOnStart()
        {
            while (true)
            {
                DateTime dtNow = DateTime.Now;
                // lastCheck is set before ReadVersion runs, so a slow or failing read still waits
                // a full interval before the next attempt.
                if (lastCheck == null || (dtNow - lastCheck.Value) > pollInterval)
                {
                    lastCheck = dtNow;
                    versionChecker.ReadVersion();
                }
                Thread.Sleep(500);
            }
        }
        public static VersionCheckResult result
        {
            get
            {
                return versionChecker.result;
            }
        }
        public static void ForceRecheck()
        {
            lastCheck = null;
        }
    }
}
