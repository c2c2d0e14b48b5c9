/*
 * Checks for a newer build by downloading a small version file asynchronously, with a fallback
 * host. ReadVersion starts the primary download. Both completion handlers lead into
 * DownloadDataCompleted, which retries on the alternative host after a primary error and otherwise
 * stores the result. result stays null while a check is pending, and callers read it later. Each
 * attempt carries its start time as user state, so stale completions can be ignored.
 */
using System;
using System.Net;
using System.Text;

namespace eXPorter2Logic.autoUpdate
{
    class VersionChecker
    {
        /// <summary>
        /// Selects the host order and the remote folder used by GetDirUrl.
        /// </summary>
        private bool veldaRiaBI;

        public VersionCheckResult result { get; private set; }

        public VersionChecker(bool veldaRiaBI)
        {
            this.veldaRiaBI = veldaRiaBI;
        }

        /// <summary>
        /// The two flags swap which host is primary: for veldaRiaBI the mirror is the alternative,
        /// otherwise it is the primary.
        /// </summary>
        private string GetDirUrl(bool alternativeSite)
        {
            if (veldaRiaBI)
                return alternativeSite ? "https://files-mirror.example/bi_latest/" : "https://updates.example/bi_latest/";
            else
                return alternativeSite ? "https://updates.example/eXPorter_latest/" : "https://files-mirror.example/eXPorter_latest/";
        }

        /// <summary>
        /// The tick count in the query string changes on every call, so caches do not return an old
        /// copy of the version file.
        /// </summary>
        private string verFileName { get { return string.Format("autoupdate.txt?nocache={0}", DateTime.Now.Ticks); } }

        private string GetVerFileUrl(bool alternativeSite)
        {
            return GetDirUrl(alternativeSite) + verFileName;
        }

        /// <summary>
        /// Clears result so that null means a check is pending.
        /// </summary>
        public void ReadVersion()
        {
            result = null;
            DateTime checkDate = DateTime.Now;
            try
            {
                WebClient wc = new WebClient();
                wc.DownloadDataCompleted += DownloadDataMainCompleted;
                wc.DownloadDataAsync(new Uri(GetVerFileUrl(false)), checkDate);
            }
            catch (Exception ex)
            {
                result = VersionCheckResult.Create_Error(ex.Message, checkDate);
            }
            // result is non-null only when starting the primary download threw. In that case the
            // fallback starts at once with the same check date.
            if (result != null)
                ReadVersionAlternative(checkDate);

        }

        /// <summary>
        /// If the download starts, result is reset to null so callers keep waiting. If starting it
        /// throws, the error stays as the result.
        /// </summary>
        private void ReadVersionAlternative(DateTime checkDate)
        {
            try
            {
                WebClient wcAlternative = new WebClient();
                wcAlternative.DownloadDataCompleted += DownloadDataAlternativeCompleted;
                wcAlternative.DownloadDataAsync(new Uri(GetVerFileUrl(true)), checkDate);
                result = null;
            }
            catch (Exception ex)
            {
                result = VersionCheckResult.Create_Error(ex.Message, checkDate);
            }
        }
        private void DownloadDataMainCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            DownloadDataCompleted(sender, e, false);
        }

        private void DownloadDataAlternativeCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            DownloadDataCompleted(sender, e, true);
        }

        private void DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e, bool alternativeSite)
        {
            var result = CreateResult(e, alternativeSite);
            // Skips a completion when the stored result is from the same or a later check. An
            // older check finishing late therefore cannot overwrite a newer result.
            if (this.result != null && this.result.checkDate >= result.checkDate)
                return;
            // A primary failure is not stored; the alternative host is tried with the same check
            // date. An error from the alternative host is stored as the final result.
            if (!string.IsNullOrEmpty(result.errorMsg) && !alternativeSite)
            {
                ReadVersionAlternative(result.checkDate);
                return;
            }
            this.result = result;
        }

        private VersionCheckResult CreateResult(DownloadDataCompletedEventArgs e, bool alternativeSite)
        {
            DateTime checkDate;
            // Without a DateTime in the user state, the completion cannot be matched to a check,
            // so the error gets the current time.
            if (e.UserState is DateTime)
                checkDate = (DateTime)e.UserState;
            else
                return VersionCheckResult.Create_Error("No check date received.", DateTime.Now);
            // Reading Result after a failed or cancelled download throws, so those cases are
            // turned into errors before it is read.
            if (e.Error != null)
                return VersionCheckResult.Create_Error(e.Error.Message, checkDate);
            if (e.Cancelled)
                return VersionCheckResult.Create_Error("Cancelled", checkDate);
            byte[] result = e.Result;
            string resultString = Encoding.UTF8.GetString(result);
            return CreateResultFromResponse(resultString, checkDate, alternativeSite);
        }

        private VersionCheckResult CreateResultFromResponse(string response, DateTime checkDate, bool alternativeSite)
        {
            // Expects the version on the first non-empty line and a sub-path on the second. The
            // sub-path is appended to the folder of whichever host answered.
            string[] lines = response.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length >= 2)
            {
                string ver = lines[0];
                string subPath = lines[1];
                string url = GetDirUrl(alternativeSite) + subPath;
                // The update is denied only when the licence is not on maintenance and has a build
                // version that differs from the offered one. For example, onMaintenance false,
                // buildVer "2.4" and an offered "2.5" give false. Any exception while reading the
                // licence leaves the update allowed.
                bool licAllowsUpdate = true;
                try
                {
                    LicenseManager licenseManager = new LicenseManager();
                    string licenseKey = licenseManager.GetLicenseKey();
                    bool decodeResult;
                    CLicense lic = CLicense.CreateByDecoding(licenseKey, out decodeResult);
                    if ((lic.onMaintenance == false) && (!string.IsNullOrEmpty(lic.buildVer) && lic.buildVer != ver))
                        licAllowsUpdate = false;
                }
                catch { }

                return VersionCheckResult.Create_Success(ver, url, checkDate, licAllowsUpdate);
            }
            else
                return VersionCheckResult.Create_Error("Incorrect version response.", checkDate);
        }
    }
}
