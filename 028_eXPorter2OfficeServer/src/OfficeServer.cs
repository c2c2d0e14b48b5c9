using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using eXPorter2Common;
using eXPorter2ExcelRemotable;
using eXPorter2OfficeServer.reportExport;
using eXPorter2Utils.exportWriter;

// ExcelClient accepts an Excel module whose version is 1.0.x.x.
[assembly: AssemblyVersion("1.0.0.0")]

namespace eXPorter2OfficeServer
{
	/// <summary>
	/// The Office server: does IServer's work with this assembly's Excel code, resolving the relative
	/// paths against OfficeServerConfiguration.AppDirectory, and serves ExcelRemotableObject
	/// (client-activated) to ExcelClient on a TCP channel, e.g. tcp://localhost:8095/VeldariaExcelModule.
	/// </summary>
	public class OfficeServer : IServer
	{
		public static readonly string ApplicationName = "VeldariaExcelModule";

		/// <summary>
		/// Listens on 127.0.0.1 only.
		/// </summary>
		public static TcpChannel Start(string appDirectory, int port)
		{
			OfficeServerConfiguration.AppDirectory = appDirectory;
			ServerNotifier.AttachServer(new OfficeServer());

			IDictionary props = new Hashtable();
			props["port"] = port;
			props["name"] = ApplicationName;
			props["bindTo"] = "127.0.0.1";
			TcpChannel channel = new TcpChannel(props, null, null);
			ChannelServices.RegisterChannel(channel, false);
			RemotingConfiguration.ApplicationName = ApplicationName;
			RemotingConfiguration.RegisterActivatedServiceType(typeof(ExcelRemotableObject));
			return channel;
		}

		private ExcelUtils excelUtils = new ExcelUtils();

		private static string Abs(string relFilePath)
		{
			return FolderManager.GetAbsolutePath(relFilePath);
		}

		public List<string> GetSheetNames(string relFilePath) { return excelUtils.GetSheetNames(Abs(relFilePath)); }
		public List<CChart> GetCharts(string relFilePath) { return excelUtils.GetCharts(Abs(relFilePath)); }

		public void GetSheetSize(string relFilePath, string sheetName, out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
		{
			excelUtils.GetSheetSize(Abs(relFilePath), sheetName, out firstCol, out firstRow, out lastCol, out lastRow);
		}

		public string GetHtmlPreview(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, string tableWidth)
		{
			return excelUtils.ExportToHtmlPreview(Abs(relFilePath), sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
		}

		public List<string> GetMacroNames(string relFilePath) { return excelUtils.GetMacroNames(Abs(relFilePath)); }
		public void RunMacro(string relFilePath, string macroName) { excelUtils.RunMacro(Abs(relFilePath), macroName); }
		public void SelectSheet(string relFilePath, string sheetName) { excelUtils.SelectSheet(Abs(relFilePath), sheetName); }
		public void PrintSheet(string relFilePath, string sheetName, string printerName) { excelUtils.PrintSheet(Abs(relFilePath), sheetName, printerName); }

		public string ExportToSpaceDelimitedText(string relFilePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
		{
			return excelUtils.ExportToSpaceDelimitedText(Abs(relFilePath), sheetName, firstCol, firstRow, lastCol, lastRow);
		}

		public bool? ExportChart(string relFilePath, CChart chart, string relDestFilePath, int? forceWidth)
		{
			return excelUtils.ExportChart(Abs(relFilePath), chart, Abs(relDestFilePath), forceWidth);
		}

		public bool? ExportFileToHtml(string relFilePath, string relDestFilePath) { return excelUtils.ExportToHtml(Abs(relFilePath), Abs(relDestFilePath)); }

		public bool? ExportRangeToHtml(string relFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
		{
			return excelUtils.ExportToHtml(Abs(relFilepath), sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, Abs(relDestFilePath));
		}

		public bool? ExportToImage(string relFilepath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow, string relDestFilePath)
		{
			return excelUtils.ExportToImage(Abs(relFilepath), sheetName, firstCol, firstRow, lastCol, lastRow, Abs(relDestFilePath));
		}

		public bool? ExportFileToPdf(string relFilePath, string relDestFilePath) { return excelUtils.ExportToPdf(Abs(relFilePath), Abs(relDestFilePath)); }

		public bool? ExportRangeToPdf(string relFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
		{
			return excelUtils.ExportToPdf(Abs(relFilepath), sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, Abs(relDestFilePath));
		}

		public bool? ExportSheetToCsv(string relFilepath, string sheetName, string relDestFilePath, string colDelimiter, ECsvEscapeType csvEscapeType)
		{
			return excelUtils.ExportToCsv(Abs(relFilepath), sheetName, Abs(relDestFilePath), colDelimiter, csvEscapeType);
		}

		public long? Export_Create(EPExportOptions options, string userToRunAt, bool usingSubtotals) { return ExcelExportWriterFactory.Export_Create(options, userToRunAt, usingSubtotals); }
		public void Export_Begin(long instanceKey) { ExcelExportWriterFactory.Export_Begin(instanceKey); }
		public void Export_End(long instanceKey) { ExcelExportWriterFactory.Export_End(instanceKey); }
		public void Export_Error(long instanceKey, string errorMessage) { ExcelExportWriterFactory.Export_Error(instanceKey, errorMessage); }
		public List<SingleExportResult> Export_GetResultList(long instanceKey) { return ExcelExportWriterFactory.Export_GetResultList(instanceKey); }
		public void Export_SchemaTable(long instanceKey, SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList) { ExcelExportWriterFactory.Export_SchemaTable(instanceKey, schemaInfo, subtotalInfoList); }
		public void Export_Dispose(long instanceKey) { ExcelExportWriterFactory.Export_Dispose(instanceKey); }
		public void Export_RowBuffer(long instanceKey, List<RowBuffer> rows) { ExcelExportWriterFactory.Export_RowBuffer(instanceKey, rows); }
		public void Export_HeaderBuffer(long instanceKey, List<HeaderCellBuffer> cells) { ExcelExportWriterFactory.Export_HeaderBuffer(instanceKey, cells); }

		public void SetOptions(bool dateFormatWithTime, int logTrimDelayHours, int maxLogSizeKB, int maxLogFileCount, bool useExcelInstanceMdbLog)
		{
			OfficeServerConfiguration.SetOptions(dateFormatWithTime, logTrimDelayHours, maxLogSizeKB, maxLogFileCount, useExcelInstanceMdbLog);
		}

		public string Version()
		{
			return typeof(OfficeServer).Assembly.GetName().Version.ToString();
		}
	}
}
