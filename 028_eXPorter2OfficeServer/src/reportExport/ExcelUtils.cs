/*
 * Wraps ExcelUtilsInterop and the macro managers behind instance methods that each run inside a
 * FakeImpersonator scope. Most methods first ask ExcelInstallationChecker, whose answer is cached
 * for up to ten minutes, and skip the interop call when Excel isn't detected. They pass closeExcel
 * as true to every interop call that takes it. Without Excel, methods returning lists or strings
 * give null, boolean methods give false through EExcelBool.NoExcel, and void methods do nothing.
 * Both ExportToPdf overloads and ExportToCsv skip the installation check and call the interop
 * directly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using eXPorter2Common;
using eXPorter2OfficeServer.helpers;
using eXPorter2OfficeServer.lpExport;
using eXPorter2Utils;

namespace eXPorter2OfficeServer.reportExport
{
	/// <summary>
	/// implements some static methods for regular use and also for automation scripts
	/// </summary>
	public class ExcelUtils
	{
		public static readonly int PreviewRowsLimit = 100;

		/// <summary>
		/// Returns null rather than an empty list when Excel isn't detected. Otherwise it returns
		/// whatever the interop's out parameter holds.
		/// </summary>
		public List<CChart> GetCharts(string absFilePath)
		{
			using (new FakeImpersonator())
			{
				List<CChart> chartList = null;
				ExcelUtilsInterop excel = new ExcelUtilsInterop();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				if (excelInstalled)
				{
					excel.GetCharts(absFilePath, closeExcel, out chartList);
				}
				return chartList;
			}
		}

		public bool ExportChart(string filePath, CChart chart, string destFilePath, int? forceWidth)
		{
			using (new FakeImpersonator())
			{
				TempUtils.GetTemporaryFilePath(false, Path.GetFileNameWithoutExtension(filePath), Path.GetExtension(filePath));
				ExcelUtilsInterop excel = new ExcelUtilsInterop();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				// When Excel isn't detected the interop call is skipped and NoExcel becomes the
				// result, which the comparison below turns into false.
				EExcelBool ret = excelInstalled ? excel.ExportChart(filePath, chart, destFilePath, forceWidth, closeExcel) : EExcelBool.NoExcel;
				// Only EExcelBool.True maps to true, so NoExcel and every other result the interop
				// reports come back as false.
				return (ret == EExcelBool.True);
			}
		}

		//save the image as a JPEG file
		private void SaveAsJpeg(string path, Bitmap bmp)
		{
			// Get the JPEG codec
			ImageCodecInfo myImageCodecInfo = GetEncoderInfo("image/jpeg");

			// Create an Encoder object based on the GUID for the Quality Parameter category
			System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

			// A single parameter slot is enough, since quality is the only setting passed to the
			// encoder.
			EncoderParameters myEncoderParameters = new EncoderParameters(1);

			// Save the image. 95 seems to give satisfactory results.
			EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 95L);
			// The value 95 is on GDI+'s 0 to 100 JPEG quality scale, where higher means less
			// compression.
			myEncoderParameters.Param[0] = myEncoderParameter;
			bmp.Save(path, myImageCodecInfo, myEncoderParameters);
		}

		// Return the encoder definition for the specific MIME format
		private ImageCodecInfo GetEncoderInfo(string mimeType)
		{
			// Linear scan of the installed GDI+ encoders. The first one whose MIME type matches
			// exactly, case included, is returned, so "image/jpeg" finds the JPEG codec.
			ImageCodecInfo[] enc = ImageCodecInfo.GetImageEncoders();
			for (int j = 0; j < enc.Length; ++j)
			{
				if (enc[j].MimeType == mimeType)
				{
					return enc[j];
				}
			}
			// Reached only when no installed encoder has the requested MIME type.
			return null;
		}

		/// <summary>
		/// Gives null when Excel isn't detected, so callers must check for null as well as for an
		/// empty list.
		/// </summary>
		public List<string> GetSheetNames(string filePath)
		{
			using (new FakeImpersonator())
			{
				List<string> sheetNames = null;
				ExcelUtilsInterop excel = new ExcelUtilsInterop();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				if (excelInstalled)
				{
					excel.GetSheetNames(filePath, closeExcel, out sheetNames);
				}
				return sheetNames;
			}
		}

		/// <summary>
		/// Without Excel this returns without doing anything and without an error, so the caller
		/// cannot tell that nothing happened.
		/// </summary>
		public void SelectSheet(string filePath, string sheetName)
		{
			using (new FakeImpersonator())
			{
				ExcelUtilsInterop excel = new ExcelUtilsInterop();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				if (excelInstalled)
				{
					excel.SelectSheet(filePath, closeExcel, sheetName);
				}
			}
		}

		/// <summary>
		/// Like SelectSheet, this silently does nothing when Excel isn't detected.
		/// </summary>
		public void PrintSheet(string filePath, string sheetName, string printerName)
		{
			using (new FakeImpersonator())
			{
				ExcelUtilsInterop excel = new ExcelUtilsInterop();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				if (excelInstalled)
				{
					excel.PrintSheet(filePath, closeExcel, sheetName, printerName);
				}
			}
		}

		public void GetSheetSize(string filePath, string sheetName, out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
		{
			using (new FakeImpersonator())
			{
				// The out parameters have to be assigned before the method returns, and the
				// interop call may be skipped. Presetting them to null means a caller without
				// Excel gets four nulls.
				firstCol = null;
				firstRow = null;
				lastCol = null;
				lastRow = null;

				ExcelUtilsInterop excel = new ExcelUtilsInterop();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				if (excelInstalled)
				{
					excel.GetSheetSize(filePath, sheetName, closeExcel, out firstCol, out firstRow, out lastCol, out lastRow);
				}
			}
		}

		public string ExportToSpaceDelimitedText(string filePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
		{
			using (new FakeImpersonator())
			{
				string text = null;
				ExcelUtilsInterop excel = new ExcelUtilsInterop();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				if (excelInstalled)
				{
					// When Excel isn't detected, text keeps its initial null and that is what gets
					// returned.
					excel.ExportToSpaceDelimitedText(filePath, sheetName, firstCol, firstRow, lastCol, lastRow, closeExcel, out text);
				}

				return text;
			}
		}

		public bool ExportToImage(string filePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow, string destFilePath)
		{
			using (new FakeImpersonator())
			{
				ExcelUtilsInterop excel = new ExcelUtilsInterop();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				// Same mapping as ExportChart: true only when the image export reports
				// EExcelBool.True.
				EExcelBool ret = excelInstalled ? excel.ExportToImage(filePath, sheetName, firstCol, firstRow, lastCol, lastRow, destFilePath, closeExcel) : EExcelBool.NoExcel;
				return (ret == EExcelBool.True);
			}
		}

		public bool ExportToHtml(string filePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string destFilePath)
		{
			using (new FakeImpersonator())
			{
				ExcelUtilsInterop excel = new ExcelUtilsInterop();
				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				// The nullable bounds are passed through unchanged, and the interop decides what a
				// null bound means.
				EExcelBool ret = excelInstalled ? excel.ExportToHtml(filePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, destFilePath, closeExcel) : EExcelBool.NoExcel;
				return (ret == EExcelBool.True);
			}
		}

		public bool ExportToHtml(string filePath, string destFilePath)
		{
			using (new FakeImpersonator())
			{
				ExcelUtilsInterop excel = new ExcelUtilsInterop();
				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				// This overload exports the whole file by path, with no sheet or cell bounds.
				EExcelBool ret = excelInstalled ? excel.ExportFileToHtml(filePath, destFilePath, closeExcel) : EExcelBool.NoExcel;
				return (ret == EExcelBool.True);
			}
		}

		public bool ExportToPdf(string filePath, string destFilePath)
		{
			using (new FakeImpersonator())
			{
				ExcelUtilsInterop excel = new ExcelUtilsInterop();
				// No installation check is made here, so this interop call runs even when the
				// cached check would report Excel as missing.
				EExcelBool ret = excel.ExportFileToPdf(filePath, destFilePath);
				return (ret == EExcelBool.True);
			}
		}

		public bool ExportToPdf(string filePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string destFilePath)
		{
			using (new FakeImpersonator())
			{
				ExcelUtilsInterop excel = new ExcelUtilsInterop();
				EExcelBool ret = excel.ExportToPdf(filePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, destFilePath);
				return (ret == EExcelBool.True);
			}
		}

		public bool ExportToCsv(string filePath, string sheetName, string destFilePath, string colDelimiter, ECsvEscapeType csvEscapeType)
		{
			using (new FakeImpersonator())
			{
				ExcelUtilsInterop excel = new ExcelUtilsInterop();
				// The delimiter and escape type are passed straight to the interop without a
				// preceding installation check.
				EExcelBool ret = excel.ExportToCsv(filePath, sheetName, destFilePath, colDelimiter, csvEscapeType);
				return ret == EExcelBool.True;
			}
		}

		public string ExportToHtmlPreview(string filePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable,
				bool limit, string tableWidth)
		{
			using (new FakeImpersonator())
			{
				HtmlStringBuilder htmlSb = new HtmlStringBuilder();

				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				bool closeExcel = true;
				// The preview HTML is written into htmlSb, with limit and tableWidth passed on to
				// the static preview method.
				EExcelBool ret = excelInstalled ? ExcelUtilsInteropPreview.ExportToHtmlPreview(filePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, htmlSb, tableWidth, closeExcel) : EExcelBool.NoExcel;
				if (ret == eXPorter2OfficeServer.helpers.EExcelBool.True)
				{
					return htmlSb.ToString();
				}
				else
				{
					// On any result other than True the builder's contents are dropped, so a
					// partly built preview is never returned.
					return null;
				}
			}
		}

		public List<string> GetMacroNames(string filePath)
		{
			using (new FakeImpersonator())
			{
				List<string> macroNames = null;
				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				if (excelInstalled)
				{
					// Dispatch goes by the lower-cased extension, so "Report.XLSM" goes to the
					// Excel manager and "Data.ACCDB" to the Access manager. Any other extension
					// leaves macroNames null. The Access branch also sits behind the Excel
					// installation check.
					if (Path.GetExtension(filePath).ToLower() == ".xlsm")
					{
						ExcelMacroManager macroMngr = new ExcelMacroManager();
						macroNames = macroMngr.GetExcelMacros(filePath);
					}
					else if (Path.GetExtension(filePath).ToLower() == ".mdb" ||
						Path.GetExtension(filePath).ToLower() == ".accdb")
					{
						AccessMacroManager macroMngr = new AccessMacroManager();
						macroNames = macroMngr.GetAccessMacros(filePath);
					}
				}
				return macroNames;
			}
		}

		public void RunMacro(string filePath, string macroName)
		{
			using (new FakeImpersonator())
			{
				bool excelInstalled = ExcelInstallationChecker.IsExcelInstalled();
				if (excelInstalled)
				{
					// Uses the same extension dispatch as GetMacroNames. Files with any other
					// extension, or any file when Excel isn't detected, are skipped silently.
					if (Path.GetExtension(filePath).ToLower() == ".xlsm")
					{
						ExcelMacroManager macroMngr = new ExcelMacroManager();
						macroMngr.RunExcelMacro(filePath, macroName);
					}
					else if (Path.GetExtension(filePath).ToLower() == ".mdb" ||
						Path.GetExtension(filePath).ToLower() == ".accdb")
					{
						AccessMacroManager macroMngr = new AccessMacroManager();
						macroMngr.RunAccessMacro(filePath, macroName);
					}
				}
			}
		}
	}
}
