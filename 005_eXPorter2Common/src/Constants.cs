/*
 * Shared constants: the reserved administrator account name, accepted file extensions, upload size
 * limits and the scheduler executable names.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web;

namespace eXPorter2Common
{
	public class Constants
	{
		public static readonly string sysAdminUserName = "SysAdmin";

		public static bool IsSysAdmin(string username)
		{
			// Uses an invariant, case-insensitive comparison, so any casing of the name matches. A
			// null username gives false.
			return sysAdminUserName.Equals(username, StringComparison.InvariantCultureIgnoreCase);
		}

		// extended extensions
		public static readonly string[] imageExtensions = new string[] { ".gif", ".jpeg", ".jpg", ".png" };
		public static readonly string[] htmlExtensions = new string[] { ".html", ".htm" };

		// file sizes
		public static readonly long maxImportFileSize = 50000000; // bytes, 50 MB

		/// <summary>
		/// Counted in decimal units: 1,000,000 bytes, not 1,048,576.
		/// </summary>
		public static readonly long maxDashboardLogoFileSize = 1000000; // bytes, 1 MB

		public static readonly string schedulerExeFilename_any = "eXPorter2Scheduler.exe";
		public static readonly string schedulerExeFilename_32 = "eXPorter2Scheduler32.exe";
	}
}
