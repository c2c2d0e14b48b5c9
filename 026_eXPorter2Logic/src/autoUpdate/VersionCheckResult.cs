/*
 * Holds the immutable result of a version check, which can only be built through its two factory
 * methods. A success carries the version, the download URL and whether the download is allowed,
 * and has no error. An error carries only its message, with canDownloadUpdate false. Both record
 * the check date.
 */
using System;

namespace eXPorter2Logic.autoUpdate
{
    public class VersionCheckResult
    {
        public string version { get; private set; }

        public string downloadUrl { get; private set; }

        public string errorMsg { get; private set; }

        public DateTime checkDate { get; private set; }

        public bool canDownloadUpdate { get; private set; }

        /// <summary>
        /// Being private, the constructor can only be called by the two factory methods, so every
        /// result is either a success or an error.
        /// </summary>
        private VersionCheckResult ( string version, string downloadUrl, string errorMsg, DateTime checkDate, bool canDownloadUpdate )
        {
            this.version = version;
            this.downloadUrl = downloadUrl;
            this.errorMsg = errorMsg;
            this.checkDate = checkDate;
            this.canDownloadUpdate = canDownloadUpdate;
        }

        public static VersionCheckResult Create_Success ( string version, string downloadUrl, DateTime checkDate, bool canDownloadUpdate )
        {
            return new VersionCheckResult( version, downloadUrl, null, checkDate, canDownloadUpdate );
        }

        public static VersionCheckResult Create_Error ( string errorMsg, DateTime checkDate )
        {
            return new VersionCheckResult( null, null, errorMsg, checkDate, false );
        }
    }
}
