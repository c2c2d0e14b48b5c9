using System;
using eXPorter2Common;

namespace eXPorter2OfficeServer.helpers
{
	/// <summary>
	/// Class that checks if MS Excel is installed both efficiently and correctly,
	/// by attempting to instantiate Excel e don't keep it executing.
	/// It also caches the response, since this can be an upper memory and processor consuming task sometimes.
	/// </summary>
	public class ExcelInstallationChecker
	{
		static bool isExcelInstalled = false;
		static DateTime? lastExcelCheck = null;
		/// <summary>
		/// True and false results are both cached, so a change in installation shows up only after
		/// more than 10 minutes.
		/// </summary>
		static readonly int minMinutesBetweenExcelChecks = 10;

		public static bool IsExcelInstalled()
		{
			DateTime now = DateTime.Now;
			// The first call always checks. At exactly 10 minutes the cached value is still used,
			// because the comparison is strict.
			if (lastExcelCheck == null || (now - lastExcelCheck.Value).TotalMinutes > minMinutesBetweenExcelChecks )
			{
				isExcelInstalled = CheckIfExcelIsInstalled();
				lastExcelCheck = now;
			}
			return isExcelInstalled;
		}

		private static bool CheckIfExcelIsInstalled()
		{
			ExcelExportWriterInterop writer = null;

			//open instance of Excel
			try
			{
				string reason = "Check if Excel is installed.";
				writer = new ExcelExportWriterInterop(reason, false, null, null);
			}
			catch (Exception ex)
			{
				// Logged, not rethrown. A failed open makes the result false.
				ErrorLog errorLog = new ErrorLog();
				MyError err = new MyError(ex);
				err.Msg = String.Format("Error opening Excel: {0}", err.Msg);
				errorLog.AddMessage(err);
			}

			//dispose of Excel
			if (writer != null)
			{
				try
				{
					writer.Dispose();
					writer = null;
				}
				catch (Exception ex)
				{
					ErrorLog errorLog = new ErrorLog();
					MyError err = new MyError(ex);
					err.Msg = String.Format("Error disposing Excel: {0}", err.Msg);
					errorLog.AddMessage(err);
				}

				// Counts as installed once the constructor succeeded, even if Dispose failed.
				return true; //success
			}
			else
			{
				return false; //failure
			}
		}
	}
}
