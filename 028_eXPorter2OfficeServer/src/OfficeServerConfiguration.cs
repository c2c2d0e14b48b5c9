/*
 * Holds process-wide settings in static fields that SetOptions overwrites together, so readers see
 * whatever the last call stored; until that call, DateFormatWithTime is false and the numeric
 * fields are zero.
 */
namespace eXPorter2OfficeServer
{
	public class OfficeServerConfiguration
	{
		public static bool DateFormatWithTime = false;

		/// <summary>
		/// SetOptions does not assign this field, so it must be set on its own.
		/// </summary>
		public static string AppDirectory;

		public static int LogTrimDelayHours;
		public static int MaxLogSizeKB;
		public static int MaxLogFileCount;

		public static bool UseExcelInstanceMdbLog;

		public static void SetOptions(
			bool DateFormatWithTime,
			int LogTrimDelayHours,
			int MaxLogSizeKB,
			int MaxLogFileCount,
			bool UseExcelInstanceMdbLog
			)
		{
			OfficeServerConfiguration.DateFormatWithTime = DateFormatWithTime;
			OfficeServerConfiguration.LogTrimDelayHours = LogTrimDelayHours;
			OfficeServerConfiguration.MaxLogSizeKB = MaxLogSizeKB;
			OfficeServerConfiguration.MaxLogFileCount = MaxLogFileCount;
			OfficeServerConfiguration.UseExcelInstanceMdbLog = UseExcelInstanceMdbLog;
		}
	}
}
