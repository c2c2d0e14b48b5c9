/*
 * Gives callers in another AppDomain one object through which they can ask the Excel side to list
 * sheets, charts and macros, run or print, export files and ranges, and stream export rows and
 * headers. Because ExcelRemotableObject derives from MarshalByRefObject, a caller holding a proxy
 * gets its calls run in the AppDomain where the object lives. Every public method there does no
 * work of its own: it fetches the ServerNotifier singleton and passes its arguments unchanged to
 * the same-named method. ServerNotifier then hands the call to whatever IServer implementation was
 * attached to it, so IServer and ExcelRemotableObject list the same operations with the same
 * signatures.
 */
using System;
using System.Collections.Generic;

using eXPorter2Utils.exportWriter;
using eXPorter2Common;

namespace eXPorter2ExcelRemotable
{
    /// <summary>
    /// Interface to implement the methods to be called by eXPorter2
    /// </summary>
    public interface IServer
    {
		/// <summary>
		/// Every path argument here is passed along as given, and each operation in this list has a
		/// same-named, same-signature method on ExcelRemotableObject and on ServerNotifier, so
		/// adding or changing one means changing all three.
		/// </summary>
		List<string> GetSheetNames(string relFilePath);
		List<CChart> GetCharts(string relFilePath);
		/// <summary>
		/// The range comes back through out parameters as nullable ints, so a caller has to check
		/// each bound for null before using it.
		/// </summary>
		void GetSheetSize(string relFilePath, String sheetName, out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow);

		String GetHtmlPreview(String relFilePath, String sheetName, int? firstColNullable, int? firstRowNullable,
			int? lastColNullable, int? lastRowNullable, bool limit, String tableWidth);

		List<String> GetMacroNames(String relFilePath);
		void RunMacro(String relFilePath, String macroName);

		void SelectSheet(String relFilePath, String sheetName);

		void PrintSheet(String relFilePath, String sheetName, String printerName);

		/// <summary>
		/// Unlike the HTML and PDF range exports, this call and ExportToImage take plain ints, so
		/// the caller must already know all four bounds, for example from GetSheetSize.
		/// </summary>
		String ExportToSpaceDelimitedText(String relFilePath, String sheetName, int firstCol, int firstRow,
			int lastCol, int lastRow);

		bool? ExportChart(String relFilePath, CChart chart, String relDestFilePath, int? forceWidth);
		bool? ExportFileToHtml(String relFilePath, String relDestFilePath);
		bool? ExportRangeToHtml(String relFilepath, String sheetName, int? firstColNullable, int? firstRowNullable,
			int? lastColNullable, int? lastRowNullable, String relDestFilePath);

		bool? ExportToImage(String relFilepath, String sheetName,
			int firstCol, int firstRow, int lastCol, int lastRow, String relDestFilePath);

		bool? ExportFileToPdf(String relFilePath, String relDestFilePath);
		bool? ExportRangeToPdf(String relFilepath, String sheetName, int? firstColNullable,
			int? firstRowNullable, int? lastColNullable, int? lastRowNullable, String relDestFilePath);

		bool? ExportSheetToCsv(String relFilepath, String sheetName, String relDestFilePath,
			String colDelimiter, ECsvEscapeType csvEscapeType);

		/// <summary>
		/// Export_Create returns a nullable key, while every other Export_ call takes a plain long,
		/// so a caller has to get a non-null key from Export_Create before it can address an export
		/// instance.
		/// </summary>
		long? Export_Create(EPExportOptions options, String userToRunAt, bool usingSubtotals);
		void Export_Begin(long instanceKey);
		void Export_End(long instanceKey);
		void Export_Error(long instanceKey, string errorMessage);
		List<SingleExportResult> Export_GetResultList(long instanceKey);
		void Export_SchemaTable(long instanceKey, SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList);
		void Export_Dispose(long instanceKey);

		/// <summary>
		/// Rows and header cells travel as lists, so each call moves a whole batch across the
		/// AppDomain boundary at once.
		/// </summary>
		void Export_RowBuffer(long instanceKey, List<RowBuffer> rows);
		void Export_HeaderBuffer(long instanceKey, List<HeaderCellBuffer> cells);

		void SetOptions(bool dateFormatWithTime, int logTrimDelayHours, int maxLogSizeKB, int maxLogFileCount,
			bool useExcelInstanceMdbLog);

		string Version();
    }

		/// <summary>
    /// Represents a remote object in the same appdomain the server lives on.
    ///	Since it resides in another AppDomain, it can only be accessed by a proxy.
    ///   
    /// Methods arguments and output values cannot contain references to Excel
    /// (or any other COM) Interop objects and must be serializable
    /// between AppDomains.
    /// </summary>
    public class ExcelRemotableObject : MarshalByRefObject
    {
		/// <summary>
		/// The constructor is empty because the object keeps no state of its own: the attached
		/// server sits in a static field of ServerNotifier, so every instance reaches the same
		/// server.
		/// </summary>
		public ExcelRemotableObject()
        {
        }

		/// <summary>
		/// This method, like every other method in the class, fetches the singleton and returns its
		/// result unchanged; when no server is attached, the exception thrown in ServerNotifier
		/// travels back to the caller.
		/// </summary>
		public List<String> GetSheetNames(String relFilePath)
		{
			return ServerNotifier.GetInstance().GetSheetNames(relFilePath);
		}

		public List<CChart> GetCharts(String relFilePath)
		{
			return ServerNotifier.GetInstance().GetCharts(relFilePath);
		}

		/// <summary>
		/// The out values are filled by the ServerNotifier call and carried back to the caller
		/// through the proxy once the method returns.
		/// </summary>
		public void GetSheetSize(String relFilePath, String sheetName, out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
		{
			ServerNotifier.GetInstance().GetSheetSize(relFilePath, sheetName, out firstCol, out firstRow, out lastCol, out lastRow);
		}

		public String GetHtmlPreview(String relFilePath, String sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, String tableWidth)
		{
			return ServerNotifier.GetInstance().GetHtmlPreview(relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
		}

		public List<String> GetMacroNames(String relFilePath)
		{
			return ServerNotifier.GetInstance().GetMacroNames(relFilePath);
		}

		public void RunMacro(String relFilePath, String macroName)
		{
			ServerNotifier.GetInstance().RunMacro(relFilePath, macroName);
		}

		public void SelectSheet(String relFilePath, String sheetName)
		{
			ServerNotifier.GetInstance().SelectSheet(relFilePath, sheetName);
		}

		public void PrintSheet(String relFilePath, String sheetName, String printerName)
		{
			ServerNotifier.GetInstance().PrintSheet(relFilePath, sheetName, printerName);
		}

		public String ExportToSpaceDelimitedText(String relFilePath, String sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
		{
			return ServerNotifier.GetInstance().ExportToSpaceDelimitedText(relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow);
		}

		/// <summary>
		/// CChart values come from GetCharts and are passed back in here, so they must survive the
		/// AppDomain crossing in both directions.
		/// </summary>
		public bool? ExportChart(String relFilePath, CChart chart, String relDestFilePath, int? forceWidth)
		{
			return ServerNotifier.GetInstance().ExportChart(relFilePath, chart, relDestFilePath, forceWidth);
		}

		public bool? ExportFileToHtml(String relFilePath, string relDestFilePath)
		{
			return ServerNotifier.GetInstance().ExportFileToHtml(relFilePath, relDestFilePath);
		}

		public bool? ExportRangeToHtml(String relFilepath, String sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, String relDestFilePath)
		{
			return ServerNotifier.GetInstance().ExportRangeToHtml(relFilepath, sheetName,
				firstColNullable, firstRowNullable, lastColNullable, lastRowNullable,
				relDestFilePath);
		}

		public bool? ExportToImage(String relFilepath, String sheetName, int firstCol, int firstRow, int lastCol, int lastRow, String relDestFilePath)
		{
			return ServerNotifier.GetInstance().ExportToImage(relFilepath, sheetName, firstCol, firstRow, lastCol, lastRow, relDestFilePath);
		}

		public bool? ExportFileToPdf(String relFilePath, String relDestFilePath)
		{
			return ServerNotifier.GetInstance().ExportFileToPdf(relFilePath, relDestFilePath);
		}

		public bool? ExportRangeToPdf(String relFilepath, String sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, String relDestFilePath)
		{
			return ServerNotifier.GetInstance().ExportRangeToPdf(relFilepath, sheetName,
				firstColNullable, firstRowNullable, lastColNullable, lastRowNullable,
				relDestFilePath);
		}

		public bool? ExportSheetToCsv(String relFilepath, String sheetName, String relDestFilePath, String colDelimiter, ECsvEscapeType csvEscapeType)
		{
			return ServerNotifier.GetInstance().ExportSheetToCsv(relFilepath, sheetName, relDestFilePath, colDelimiter, csvEscapeType);
		}

		/// <summary>
		/// The options, the user name and the subtotal flag pass straight through, and the returned
		/// key is then used by the later Export_ calls for the same export.
		/// </summary>
		public long? Export_Create(EPExportOptions options, String userToRunAt, bool usingSubtotals)
		{
			return ServerNotifier.GetInstance().Export_Create(options, userToRunAt, usingSubtotals);
		}

		public void Export_Begin(long instanceKey)
		{
			ServerNotifier.GetInstance().Export_Begin(instanceKey);
		}

		public void Export_End(long instanceKey)
		{
			ServerNotifier.GetInstance().Export_End(instanceKey);
		}

		public void Export_Error(long instanceKey, string errorMessage)
		{
			ServerNotifier.GetInstance().Export_Error(instanceKey, errorMessage);
		}
	
		public List<SingleExportResult> Export_GetResultList(long instanceKey)
		{
			return ServerNotifier.GetInstance().Export_GetResultList(instanceKey);
		}

		/// <summary>
		/// The subtotal list travels with the schema in one call, so both reach the server together
		/// for the given instance key.
		/// </summary>
		public void Export_SchemaTable(long instanceKey, SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList )
		{
			ServerNotifier.GetInstance().Export_SchemaTable(instanceKey, schemaInfo, subtotalInfoList);
		}

		public void Export_Dispose(long instanceKey)
		{
			ServerNotifier.GetInstance().Export_Dispose(instanceKey);
		}

		public void Export_RowBuffer(long instanceKey, List<RowBuffer> rows)
		{
			ServerNotifier.GetInstance().Export_RowBuffer(instanceKey, rows);
		}

		public void Export_HeaderBuffer(long instanceKey, List<HeaderCellBuffer> cells)
		{
			ServerNotifier.GetInstance().Export_HeaderBuffer(instanceKey, cells);
		}

		/// <summary>
		/// The logging and date-format settings are not stored here; they only reach the server if
		/// one is attached when this runs.
		/// </summary>
		public void SetOptions(bool dateFormatWithTime, int logTrimDelayHours, int maxLogSizeKB, int maxLogFileCount,
			bool useExcelInstanceMdbLog)
		{
			ServerNotifier.GetInstance().SetOptions(dateFormatWithTime, logTrimDelayHours, maxLogSizeKB, maxLogFileCount,
				useExcelInstanceMdbLog);
		}

		/// <summary>
		/// Like the other members, this reports whatever the attached server returns and throws
		/// when no server is attached.
		/// </summary>
		public string Version()
		{
			return ServerNotifier.GetInstance().Version();
		}
	}
}
