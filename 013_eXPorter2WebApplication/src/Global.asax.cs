/*
 * ASP.NET application class that hooks the application, session and request events. At start it
 * stops file change monitoring, then starts the configuration, Excel, mail, install, version check
 * and startup task managers in that order. Each new session stores the impersonation details and a
 * fresh SessionData. Every request first sets the UI culture from a cookie, then sets caching
 * headers or reroutes download, log and versioned script/style addresses. Errors from a stopped
 * SQL Server may restart it and retry the request, and a session's end frees the install lock it
 * holds.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Controls;
using System.IO;
using eXPorter2Utils;
using eXPorter2Logic.dashboard;

namespace eXPorter2WebApplication {
    public class Global : System.Web.HttpApplication {

        protected void Application_Start(object sender, EventArgs e) {

            // Runs before the managers start, so file writes they make under the application
            // folder do not restart the domain.
            DisableAppPoolRecyclingOnFileChange();

            AppConfiguration.OnAppStart();

            eXPorter2Worker.reportExport.ExcelUtils.LoadExcelSettings();
            eXPorter2Logic.MailManager.OnAppStart();
            InstallManager.OnAppStart();
            eXPorter2Logic.autoUpdate.VersionCheckManager.OnAppStart();
            StartupTaskManager.OnAppStart();
        }

        protected void Session_Start(object sender, EventArgs e) {
            try {
                // A failure here is ignored, so the SessionData below is set for every session.
                SaveImpersonationDetailsToSession();
            }
            catch { }

            SessionExtension.SetData(Session, new SessionData());
        }

        private static void SaveImpersonationDetailsToSession() {
            string impersonateDomainName = AppConfiguration.ImpersonateDomainName;
            string impersonateUserName = AppConfiguration.ImpersonateUserName;
            string impersonatePassword = AppConfiguration.ImpersonatePassword;
            ImpersonationStoredInSession.Set(impersonateDomainName, impersonateUserName, impersonatePassword);
        }

        protected void Application_BeginRequest(Object sender, EventArgs e) {

            #region SET PAGE LANGUAGE

            // Cookie "0" takes the browser's first Accept-Language entry, "1" forces English and
            // "2" forces Polish. Any other value, or no cookie, leaves the thread culture
            // unchanged.
            HttpCookie langCookie = Request.Cookies["UserLanguage"];
            if (langCookie != null && langCookie.Value != null) {
                string langName = langCookie.Value;
                switch (langName) {
                    case "0":
                        string acceptLanguage = Request.Headers["Accept-Language"];
                        if (acceptLanguage != null) {
                            string browserLangName = "en";
                            // Takes the text before the first comma, so "pl-PL,pl;q=0.9" gives
                            // "pl-PL". A header with no comma, such as "de", leaves the "en"
                            // default.
                            int commaIndex = acceptLanguage.IndexOf(",");
                            if (commaIndex >= 0) {
                                browserLangName = acceptLanguage.Substring(0, commaIndex);
                            }
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(browserLangName);
                        }
                        break;
                    case "1":
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                        break;
                    case "2":
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl");
                        break;
                    default:
                        break;
                }
            }
            #endregion

            #region COMMON PREPROCESSING (CACHE)

            // The lowercased copy is used only for matching; redirects and transfers use
            // Request.Path so the original case is kept.
            string path = Request.Path.ToLower();

            if (path.StartsWith("/userdata/")) {
                // Non-HTML files under /userdata/ go through the download page. HTML files are
                // served directly.
                if (Array.IndexOf(Constants.htmlExtensions, Path.GetExtension(Request.Path).ToLower()) < 0) {
                    Response.Redirect(DownloadFile.GetRedirectAddress_userData(Request.Path, Request["preview"] == "1"));
                    return;
                }
            }
            else {
                string requestedExtension = Path.GetExtension(path);
                // Versioned script and style addresses carry an appended suffix. It is stripped,
                // the file is marked cacheable for a year and the request is transferred to the
                // real file, with text/css set for stylesheets.
                if (path.EndsWith(ePage.jsCssAppendedVerPart)) {
                    string newUrl = Request.Path.Substring(0, Request.Path.Length - ePage.jsCssAppendedVerPart.Length);
                    SetCache(Response);
                    if (newUrl.ToLower().EndsWith(".css")) {
                        Response.ContentType = "text/css";
                    }
                    Server.Transfer(newUrl);
                    return;

                }
                else if (requestedExtension == ".aspx") {
                    // dashimage.aspx and dashhtml.aspx keep the default caching; every other page
                    // gets no-cache headers.
                    if (!path.EndsWith("dashimage.aspx") && !path.EndsWith("dashhtml.aspx")) {

                        SetNoCache(Response);

                        if (path.EndsWith("download.aspx")) {
                            // assume that client didn't intend to use the params, but passed the path in one param
                            string filePathFromParam = Request["path"];
                            if (!string.IsNullOrEmpty(filePathFromParam)) {
                                // Keeps the path from "/UserData/" on, without regard to case, so
                                // "D:/data/UserData/a.pdf" becomes "/UserData/a.pdf".
                                filePathFromParam = filePathFromParam.Substring(filePathFromParam.IndexOf("/UserData/", StringComparison.InvariantCultureIgnoreCase));
                                Response.Redirect(DownloadFile.GetRedirectAddress_userData(filePathFromParam, Request["preview"] == "1"));
                                return;
                            }
                            // The forms are tried in order: a full path, then relativePath with
                            // filename, then orgFileName. The first one present wins. If none is
                            // present the request reaches download.aspx unchanged.
                            string relativePath = Request["relativePath"];
                            string filename = Request["filename"];
                            if (!string.IsNullOrEmpty(relativePath) && !string.IsNullOrEmpty(filename)) {
                                Response.Redirect(DownloadFile.GetRedirectAddress_userData(relativePath, filename, Request["preview"] == "1"));
                                return;
                            }
                            string orgFileName = Request["orgFileName"];
                            if (!string.IsNullOrEmpty(orgFileName)) {
                                Response.Redirect(DownloadFile.GetRedirectAddress_forRename(orgFileName, Request["preview"] == "1"));
                                return;
                            }
                        }
                        else if (path.EndsWith("viewlog.aspx")) {
                            // Log requests are always sent on to the download handler, with
                            // detailed true only for the exact value "1".
                            bool isDetailed = Request["detailed"] == "1";
                            string userName = Request["userName"];
                            Response.Redirect(DownloadFile.GetRedirectAddress_log(isDetailed, userName));
                            return;
                        }
                    }
                }
                else {
                    // Resource handler responses (.axd) are never cached.
                    if (requestedExtension == ".axd") {
                        SetNoCache(Response);
                        return;
                    }
                    else if (Array.IndexOf(CLogoManager.logoExts, requestedExtension) >= 0) {
                        if (path.Contains(@"/images/dashboard/")) {
                            if (!Path.GetFileName(path).StartsWith(CLogoManager.dashboardLogoPrefix, StringComparison.InvariantCultureIgnoreCase)) {
                                SetNoCache(Response);
                            }
                        }
                    }
                }
            }

            #endregion

        }

        /// <summary>
        /// Marks a response public, never revalidated and expiring a year ahead.
        /// </summary>
        public static void SetCache(HttpResponse Response) {
            Response.Cache.SetRevalidation(HttpCacheRevalidation.None);
            Response.CacheControl = "public";
            Response.Expires = int.MaxValue;
            Response.ExpiresAbsolute = DateTime.Now.AddYears(1);
        }

        /// <summary>
        /// Turns off storing and forces every cache to revalidate. Both expiry values are set in
        /// the past so the response counts as already stale.
        /// </summary>
        public static void SetNoCache(HttpResponse Response) {
            Response.Cache.SetNoStore();
            Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            Response.CacheControl = "no-cache";
            Response.Expires = -1;
            Response.ExpiresAbsolute = DateTime.Now.AddYears(-1);
        }

        /// <summary>
        /// HTML files get a direct address; everything else goes to download.aspx with URL-encoded
        /// parameters. A null filename takes the download.aspx branch. The random sid makes each
        /// built link differ, even for the same file.
        /// </summary>
        public static string GetRedirectAddressForDownload(string filename, string relativePath) {
            if (filename != null && Array.IndexOf(Constants.htmlExtensions, Path.GetExtension(filename).ToLower()) >= 0) {
                string res = GetDirectAccessUrl(filename, relativePath);
                return res;
            }
            else {
                return string.Format("download.aspx?filename={0}&relativePath={1}&sid={2}", HttpUtility.UrlEncode(filename), HttpUtility.UrlEncode(relativePath), Utils.random.Next());
            }
        }

        /// <summary>
        /// Puts slashes at both ends of relativePath before adding the file name, so "reports" and
        /// "a.html" give "/reports/a.html" and "/reports/" gives the same.
        /// </summary>
        private static string GetDirectAccessUrl(string filename, string relativePath) {
            if (!relativePath.StartsWith(@"/")) {
                relativePath = @"/" + relativePath;
            }
            if (!relativePath.EndsWith(@"/")) {
                relativePath += @"/";
            }
            string relativeFilePath = relativePath + filename;
            string result = FolderManager.GetDirectAccessUrl(relativeFilePath, Utils.random.Next());
            return result;
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e) { }

        protected void Application_EndRequest(object sender, EventArgs e) {
            // Mono can lose the abort of Response.End (Response.Redirect) in a page's catch (Exception): it then stays requested
            // on the worker thread, with a state object of this application domain, and ends the web server at a later request
            // on that thread once the domain has been unloaded (a web.config save); ASP.NET resets that abort, as here
            if ((System.Threading.Thread.CurrentThread.ThreadState & System.Threading.ThreadState.AbortRequested) != 0) {
                System.Threading.Thread.ResetAbort();
            }
        }

        protected void Application_Error(object sender, EventArgs e) {
            Exception ex1 = Server.GetLastError();
            if (ex1 != null) {
                // Only the inner exception is looked at, since page errors reach this handler
                // wrapped in another exception.
                Exception ex2 = ex1.InnerException;

                if (ex2 != null) {
                    SqlException ex = ex2 as SqlException;
                    if (ex != null) {
                        // For these two SqlException numbers, it tries to start SQL Server. Only
                        // when the server was actually started is the error cleared and the same
                        // address requested again. Otherwise the error proceeds as usual.
                        if (ex.Number == 233 || ex.Number == 2) {
                            bool startedServerAfterStoppedEvent = InstallManagerSqlServer.StartServerIfStopped();
                            if (startedServerAfterStoppedEvent) {
                                Server.ClearError();
                                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Url.ToString());
                            }
                        }
                    }
                }
            }
        }

        protected void Session_End(object sender, EventArgs e) {
            // Only the session that took the install lock releases it, so another session's
            // install keeps its lock.
            if (InstallManager.AmIInstallingFromThisSession(Session)) {
                InstallManager.ReleaseInstallLock();
            }
            eXPorter2Logic.User.OnSessionEnd(Session.SessionID);
        }

        protected void Application_End(object sender, EventArgs e) { }

        /// <summary>
        /// Stops the monitoring of file changes in the subfolders of the web application folder,
        /// so that extracting files into the application folder while it is running
        /// doesn't restart the application domain before all files are extracted.
        ///     
        ///     http://stackoverflow.com/questions/2397714/restart-web-application-or-asp-net-application-programmatically
        /// </summary>
        private void DisableAppPoolRecyclingOnFileChange() {
            // Walks by reflection from HttpRuntime's static FileChangesMonitor property to its
            // private _dirMonSubdirs field, then calls that object's private StopMonitoring
            // method.
            System.Reflection.BindingFlags bindingFlags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            System.Reflection.PropertyInfo p = typeof(System.Web.HttpRuntime).GetProperty("FileChangesMonitor", bindingFlags);
            if (p == null) return; // Mono's HttpRuntime has no FileChangesMonitor (and restarts on no subfolder change)
            object o = p.GetValue(null, null);

            System.Reflection.FieldInfo f = o.GetType().GetField("_dirMonSubdirs", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase);
            object monitor = f.GetValue(o);

            System.Reflection.MethodInfo m = monitor.GetType().GetMethod("StopMonitoring", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            m.Invoke(monitor, new object[] { });
        }

    }

}
