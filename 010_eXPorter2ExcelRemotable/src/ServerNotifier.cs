/*
 * Holds the single IServer that the forwarding object in this assembly talks to, and forwards each
 * operation to it. The server is stored in a static field by AttachServer, and GetInstance lazily
 * creates the one ServerNotifier through which callers reach it. Every forwarding method follows
 * the same rule: if a server is attached it calls the same-named IServer method with the arguments
 * as given, and otherwise it throws an Exception carrying noServerErrorMsg. AttachServer therefore
 * has to run before any forwarded call, or that call fails.
 */
using System;
using System.Collections.Generic;

using eXPorter2Utils.exportWriter;
using eXPorter2Common;

namespace eXPorter2ExcelRemotable
{
	// This class is a singleton that holds a reference to the active IServer
	// object.
	public class ServerNotifier
	{
		/// <summary>
		/// Created on the first GetInstance call and then reused; it holds no state, since the
		/// server is in a separate static field.
		/// </summary>
		static ServerNotifier myInstance = null;
		/// <summary>
		/// Static and shared by all instances: it stays null until AttachServer runs, and any later
		/// AttachServer call replaces it.
		/// </summary>
		static IServer server = null;

		/// <summary>
		/// This same text is thrown by every forwarding method whenever server is null.
		/// </summary>
		static readonly string noServerErrorMsg =
			"No connection to the Excel server.";

		/// <summary>
		/// The constructor is private, so GetInstance is the only way to obtain an instance.
		/// </summary>
		private ServerNotifier()
		{
		}

		/// <summary>
		/// Informs the ServerNotifier of which server object has
		/// loaded the dll.</summary>
		public static void AttachServer(IServer server)
		{
			// The parameter has the same name as the static field, so the class-qualified name is
			// needed here to assign the field instead of the parameter itself.
			ServerNotifier.server = server;
		}

		/// <summary>
		/// The null check means the first call creates the instance and each later call returns
		/// that same object.
		/// </summary>
		public static ServerNotifier GetInstance()
		{
			if (myInstance == null)
			{
				myInstance = new ServerNotifier();
			}
			return myInstance;
		}

		/// <summary>
		/// The check and the call happen in that order: a null server makes the method throw, while
		/// any exception thrown by the server itself passes through unchanged.
		/// </summary>
		public List<String> GetSheetNames(String relFilePath)
		{
			if (server != null)
				return server.GetSheetNames(relFilePath);
			throw new Exception(noServerErrorMsg);
		}

		public List<CChart> GetCharts(String relFilePath)
		{
			if (server != null)
				return server.GetCharts(relFilePath);
			throw new Exception(noServerErrorMsg);
		}

		/// <summary>
		/// Each out value first gets null; when a server is attached, its GetSheetSize call assigns
		/// all four, and without one the method throws.
		/// </summary>
		public void GetSheetSize(String relFilePath, String sheetName, out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
		{
			//InitializeReferences
			firstCol = default(int?);
			firstRow = default(int?);
			lastCol = default(int?);
			lastRow = default(int?);

			if (server != null)
				server.GetSheetSize(relFilePath, sheetName, out firstCol, out firstRow, out lastCol, out lastRow);
			else
				throw new Exception(noServerErrorMsg);
		}

		public String GetHtmlPreview(String relFilePath, String sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, String tableWidth)
		{
			if (server != null)
				return server.GetHtmlPreview(relFilePath, sheetName,
					firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
			throw new Exception(noServerErrorMsg);
		}

		public List<String> GetMacroNames(String relFilePath)
		{
			if (server != null)
				return server.GetMacroNames(relFilePath);
			throw new Exception(noServerErrorMsg);
		}

		public void RunMacro(String relFilePath, String macroName)
		{
			if (server != null)
				server.RunMacro(relFilePath, macroName);
			else
				throw new Exception(noServerErrorMsg);
		}

		public void SelectSheet(String relFilePath, String sheetName)
		{
			if (server != null)
				server.SelectSheet(relFilePath, sheetName);
			else
				throw new Exception(noServerErrorMsg);
		}

		public void PrintSheet(String relFilePath, String sheetName, String printerName)
		{
			if (server != null)
				server.PrintSheet(relFilePath, sheetName, printerName);
			else
				throw new Exception(noServerErrorMsg);
		}

		public String ExportToSpaceDelimitedText(String relFilePath, String sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
		{
			if (server != null)
				return server.ExportToSpaceDelimitedText(relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow);
			throw new Exception(noServerErrorMsg);
		}
		public bool? ExportChart(String relFilePath, CChart chart, String relDestFilePath, int? forceWidth)
		{
			if (server != null)
				return server.ExportChart(relFilePath, chart, relDestFilePath, forceWidth);
			 throw new Exception(noServerErrorMsg);
		}

		public bool? ExportFileToHtml(String relFilePath, String relDestFilePath)
		{
			if (server != null)
				return server.ExportFileToHtml(relFilePath, relDestFilePath);
			throw new Exception(noServerErrorMsg);
		}

		public bool? ExportRangeToHtml(String relFilepath, String sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, String relDestFilePath)
		{
			if (server != null)
				return server.ExportRangeToHtml(relFilepath, sheetName,
						firstColNullable, firstRowNullable, lastColNullable, lastRowNullable,
						relDestFilePath);
			throw new Exception(noServerErrorMsg);
		}

		public bool? ExportToImage(String relFilepath, String sheetName, int firstCol, int firstRow, int lastCol, int lastRow, String relDestFilePath)
		{
			if (server != null)
				return server.ExportToImage(relFilepath, sheetName, firstCol, firstRow, lastCol, lastRow, relDestFilePath);
			throw new Exception(noServerErrorMsg);
		}

		public bool? ExportFileToPdf(String relFilePath, String relDestFilePath)
		{
			if (server != null)
				return server.ExportFileToPdf(relFilePath, relDestFilePath);
			throw new Exception(noServerErrorMsg);
		}

		public bool? ExportRangeToPdf(String relFilepath, String sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, String relDestFilePath)
		{
			if (server != null)
				return server.ExportRangeToPdf(relFilepath, sheetName,
						firstColNullable, firstRowNullable, lastColNullable, lastRowNullable,
						relDestFilePath);
			throw new Exception(noServerErrorMsg);
		}

		public bool? ExportSheetToCsv(String relFilepath, String sheetName, String relDestFilePath, String colDelimiter, ECsvEscapeType csvEscapeType)
		{
			if (server != null)
				return server.ExportSheetToCsv(relFilepath, sheetName, relDestFilePath, colDelimiter, csvEscapeType);
			throw new Exception(noServerErrorMsg);
		}

		/// <summary>
		/// The key the server returns goes straight back to the caller, who then uses it in the
		/// Export_ calls below to refer to the same export instance.
		/// </summary>
		public long? Export_Create(EPExportOptions options, String userToRunAt, bool usingSubtotals)
		{
			if (server != null)
				return server.Export_Create(options, userToRunAt, usingSubtotals);
			throw new Exception(noServerErrorMsg);
		}

		public void Export_Begin(long instanceKey)
		{
			if (server != null)
				server.Export_Begin(instanceKey);
			else
				throw new Exception(noServerErrorMsg);
		}

		public void Export_End(long instanceKey)
		{
			if (server != null)
				server.Export_End(instanceKey);
			else
				throw new Exception(noServerErrorMsg);
		}

		public void Export_Error(long instanceKey, String errorMessage)
		{
			if (server != null)
				server.Export_Error(instanceKey, errorMessage);
			else
				throw new Exception(noServerErrorMsg);
		}

		public List<SingleExportResult> Export_GetResultList(long instanceKey)
		{
			if (server != null)
				return server.Export_GetResultList(instanceKey);
			throw new Exception(noServerErrorMsg);
		}

		public void Export_SchemaTable(long instanceKey, SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
		{
			if (server != null)
				server.Export_SchemaTable(instanceKey, schemaInfo, subtotalInfoList);
			else
				throw new Exception(noServerErrorMsg);
		}

		/// <summary>
		/// The disposal request is only passed on to the server, so whatever becomes of that
		/// instance depends on the server; without an attached server this call throws as well.
		/// </summary>
		public void Export_Dispose(long instanceKey)
		{
			if (server != null)
				server.Export_Dispose(instanceKey);
			else
				throw new Exception(noServerErrorMsg);
		}

		public void Export_RowBuffer(long instanceKey, List<RowBuffer> rows)
		{
			if (server != null)
				server.Export_RowBuffer(instanceKey, rows);
			else
				throw new Exception(noServerErrorMsg);
		}

		public void Export_HeaderBuffer(long instanceKey, List<HeaderCellBuffer> cells)
		{
			if (server != null)
				server.Export_HeaderBuffer(instanceKey, cells);
			else
				throw new Exception(noServerErrorMsg);
		}

		/// <summary>
		/// The settings are passed to the server without being stored here, so a call made before
		/// AttachServer throws and the values are lost.
		/// </summary>
		public void SetOptions(bool dateFormatWithTime, int logTrimDelayHours, int maxLogSizeKB, int maxLogFileCount,
			bool useExcelInstanceMdbLog)
		{
			if (server != null)
				server.SetOptions(dateFormatWithTime, logTrimDelayHours, maxLogSizeKB, maxLogFileCount,
					useExcelInstanceMdbLog);
			else
				throw new Exception(noServerErrorMsg);
		}

		/// <summary>
		/// Like every other forwarder, this depends on server being attached at the moment of the
		/// call, so it cannot report anything before AttachServer has run.
		/// </summary>
		public String Version()
		{
			if (server != null)
				return server.Version();
			throw new Exception(noServerErrorMsg);
		}
	}
}
