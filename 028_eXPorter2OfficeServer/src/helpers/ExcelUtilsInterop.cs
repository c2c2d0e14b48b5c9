/*
 * Drives a separate Excel instance through COM interop to turn workbooks into HTML, PDF, CSV, PNG
 * images and plain text, and to list, measure, select and print their sheets and charts. Each
 * public operation follows the same path: open Excel through ExcelOpener into the shared fields,
 * open the workbook at the given path, walk its sheets by 1-based index, do the work, and call
 * ReleaseComObjects in a finally block. All COM references live in instance fields so that this
 * one cleanup can release whatever a run left behind, close the workbook unsaved and quit Excel.
 * Because these fields are shared, calls on one instance must not overlap.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using eXPorter2OfficeServer;
using eXPorter2Utils;
using eXPorter2Common;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Security;
using System.Security.Principal;

namespace eXPorter2OfficeServer.helpers
{
	/// <summary>
	/// Each public method already runs the full cleanup in its finally block, so Dispose mostly
	/// finds the fields null and skips them.
	/// </summary>
	internal class ExcelUtilsInterop : IDisposable
	{
		/// <summary>
		/// Set from ExcelOpener.OpenExcel at the start of each public method; ReleaseComObjects
		/// quits its oExcel application and passes the whole object to ExcelKiller.
		/// </summary>
		private ExcelInstanceInfo excelInstanceInfo;
		/// <summary>
		/// Major version reported by OpenExcel. Version 12 and above take the direct export paths;
		/// lower versions get size padding and paste-based chart exports.
		/// </summary>
		private int excelVersion;
		private Workbooks oBooks;
		private Workbook oBook;
		private Sheets oSheets;
		/// <summary>
		/// Holds the raw item from Sheets, which can be a worksheet or a chart sheet; ws is the
		/// same item cast to Worksheet, or null for a chart sheet.
		/// </summary>
		private object objSheet;
		private Worksheet ws;
		/// <summary>
		/// Scratch worksheet added to the open workbook by ExportToImage and ExportChartWithResize.
		/// It is never saved, because cleanup closes the workbook without saving.
		/// </summary>
		private Worksheet Temporary_Worksheet;
		private ChartObjects chartObjects;
		private ChartObject chartObject;
		private Chart chart;
		private Chart oChartToExport;
		private Chart oChart;
		private Picture picture;
		private Sheets worksheets;
		private Sheets charts;
		private Chart activeChart;
		private Range range;
		private Shape shape;
		private Shapes shapes;
		/// <summary>
		/// Together with excelCultureInfoUtils, this comes out of OpenExcel and is disposed by
		/// ReleaseComObjects after Excel has quit.
		/// </summary>
		private MessageFilter messageFilter;
		private ExcelCultureInfoUtils excelCultureInfoUtils;

		/// <summary>
		/// Looks up localized messages under the ExcelUtilsInterop resource group. Used for the
		/// chart export and paste error texts.
		/// </summary>
		private static string GetResourceText(string key)
		{
			return ResourceHelper.GetGlobalResourceString("ExcelUtilsInterop", key);
		}

		/// <summary>
		/// Releases everything a run left in the fields, quits Excel and then calls ExcelKiller.
		/// Both the finally blocks and Dispose call it, so it must tolerate fields that are already
		/// null.
		/// </summary>
		private void ReleaseComObjects()
		{
			using (new FakeImpersonator())
			{
				// Release COM objects

				if (range != null)
				{
					// Each release has its own try with an empty catch, so one failing release
					// does not stop the rest. A field is set to null only after its release
					// succeeds, so a later call skips it.
					try
					{
						Marshal.ReleaseComObject(range);
						range = null;
					}
					catch { }
				}

				if (shape != null)
				{
					try
					{
						Marshal.ReleaseComObject(shape);
						shape = null;
					}
					catch { }
				}

				if (shapes != null)
				{
					try
					{
						Marshal.ReleaseComObject(shapes);
						shapes = null;
					}
					catch { }
				}

				if (picture != null)
				{
					try
					{
						Marshal.ReleaseComObject(picture);
						picture = null;
					}
					catch { }
				}

				if (activeChart != null)
				{
					try
					{
						Marshal.ReleaseComObject(activeChart);
						activeChart = null;
					}
					catch { }
				}

				if (chart != null)
				{
					try
					{
						Marshal.ReleaseComObject(chart);
						chart = null;
					}
					catch { }
				}

				if (oChart != null)
				{
					try
					{
						Marshal.ReleaseComObject(oChart);
						oChart = null;
					}
					catch { }
				}

				if (oChartToExport != null)
				{
					try
					{
						Marshal.ReleaseComObject(oChartToExport);
						oChartToExport = null;
					}
					catch { }
				}

				if (chartObject != null)
				{
					try
					{
						Marshal.ReleaseComObject(chartObject);
						chartObject = null;
					}
					catch { }
				}

				if (charts != null)
				{
					try
					{
						Marshal.ReleaseComObject(charts);
						charts = null;
					}
					catch { }
				}

				if (chartObjects != null)
				{
					try
					{
						Marshal.ReleaseComObject(chartObjects);
						chartObjects = null;
					}
					catch { }
				}

				if (ws != null)
				{
					try
					{
						Marshal.ReleaseComObject(ws);
						ws = null;
					}
					catch { }
				}

				if (Temporary_Worksheet != null)
				{
					try
					{
						Marshal.ReleaseComObject(Temporary_Worksheet);
						Temporary_Worksheet = null;
					}
					catch { }
				}

				if (objSheet != null)
				{
					try
					{
						Marshal.ReleaseComObject(objSheet);
						objSheet = null;
					}
					catch { }
				}

				if (worksheets != null)
				{
					try
					{
						Marshal.ReleaseComObject(worksheets);
						worksheets = null;
					}
					catch { }
				}

				if (oSheets != null)
				{
					try
					{
						Marshal.ReleaseComObject(oSheets);
						oSheets = null;
					}
					catch { }
				}

				if (oBook != null)
				{
					try
					{
						// The workbook is closed with SaveChanges false. Scratch sheets, charts
						// and pastes made by the export methods are therefore discarded, and the
						// source file stays as it was.
						oBook.Close(false, Type.Missing, Type.Missing);
					}
					catch { }

					try
					{
						Marshal.ReleaseComObject(oBook);
						oBook = null;
					}
					catch { }
				}

				if (oBooks != null)
				{
					try
					{
						Marshal.ReleaseComObject(oBooks);
						oBooks = null;
					}
					catch { }
				}

				// Release the Excel application
				if (excelInstanceInfo != null && excelInstanceInfo.oExcel != null)
				{
					// The application is reset, quit and released in three separately guarded
					// steps, so a failed Quit still lets the reference be released.
					try
					{
						excelInstanceInfo.oExcel.IgnoreRemoteRequests = false;
					}
					catch { }

					try
					{
						excelInstanceInfo.oExcel.Quit();
					}
					catch { }

					try
					{
						Marshal.ReleaseComObject(excelInstanceInfo.oExcel);
						excelInstanceInfo.oExcel = null;
					}
					catch { }
				}

				// The message filter and the culture helper are disposed only after Excel has
				// quit, and these calls are not wrapped in try blocks.
				if (messageFilter != null)
				{
					messageFilter.Dispose();
					messageFilter = null;
				}

				// ExcelKiller.Kill below runs last, after every COM reference held here has been
				// released. It receives excelInstanceInfo even when its oExcel has already been
				// set to null.
				if (excelCultureInfoUtils != null)
				{
					excelCultureInfoUtils.Dispose();
					excelCultureInfoUtils = null;
				}

				// Release the process running Microsoft Excel
				ExcelKiller.Kill(excelInstanceInfo);
			}
		}

		#region Export

		// ---------------------------------------------------------------------
		// ExportToHtml
		// ---------------------------------------------------------------------
		public EExcelBool ExportToHtml(string filePath, string sheetName,
			int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable,
			string destFilePath, bool throwIfNoExcel)
		{
			// Publishes one worksheet, or one of its ranges, as static HTML at destFilePath.
			// Returns True for the first worksheet that matches, False if none matches, and
			// NoExcel when Excel cannot be opened and throwIfNoExcel is false.
			using (new FakeImpersonator())
			{
				// Opening Excel is guarded apart from the workbook work. A failure either
				// propagates or becomes NoExcel before any workbook field has been set.
				try
				{
					string msg = string.Format(
						"Export to HTML. Sheetname: {0}, filepath: {1}", sheetName, filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					// Workbooks.Open takes positional arguments; the ones left as Type.Missing
					// keep Excel's defaults.
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);
					oBook.RefreshAll();   // for external data ranges

					oSheets = oBook.Sheets;
					// Sheets is 1-based, so loop index i reads item i + 1. A null sheetName
					// matches the first worksheet; otherwise names are compared case-insensitively
					// through ToLower.
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							if (sheetName == null || ws.Name.ToLower() == sheetName.ToLower())
							{
								// Relies on the workbook just opened being the active one in this
								// Excel instance.
								Workbook wb = excelInstanceInfo.oExcel.ActiveWorkbook;
								PublishObjects oPO = wb.PublishObjects;
								PublishObject oPubObj;
								// A range is published only when all four bounds are given; if any
								// bound is null, the whole sheet is published. Example: bounds 2,
								// 3, 4, 10 give B3:D10, assuming the caption helper maps 2 to B
								// and 4 to D.
								if (firstColNullable != null && firstRowNullable != null && lastColNullable != null && lastRowNullable != null)
								{
									string fullRange = string.Format("{0}{1}:{2}{3}",
										Utils.GenerateExcelColumnCaption(firstColNullable.Value),
										firstRowNullable.Value,
										Utils.GenerateExcelColumnCaption(lastColNullable.Value),
										lastRowNullable.Value
										);
									oPubObj = oPO.Add(XlSourceType.xlSourceRange,
										destFilePath, ws.Name, fullRange, XlHtmlType.xlHtmlStatic,
										Type.Missing, Type.Missing);
								}
								else
								{
									oPubObj = oPO.Add(XlSourceType.xlSourceSheet, destFilePath, ws.Name,
										Type.Missing, XlHtmlType.xlHtmlStatic,
										Type.Missing, Type.Missing);
								}
								oPubObj.Publish(true);

								// The publish objects live in locals that ReleaseComObjects cannot
								// reach, so they are released here before returning.
								Marshal.ReleaseComObject(oPubObj);
								Marshal.ReleaseComObject(oPO);
								Marshal.ReleaseComObject(wb);

								oPubObj = null;
								oPO = null;
								wb = null;

								return EExcelBool.True;
							}
							else
							{
								// Non-matching worksheets are released at once, so references do
								// not pile up over a long sheet list.
								Marshal.ReleaseComObject(ws);
								ws = null;
							}
						}
						Marshal.ReleaseComObject(objSheet);
						objSheet = null;
					}
				}
				finally
				{
					ReleaseComObjects();
				}

				// Reached when no worksheet matched, which includes a workbook that has only chart
				// sheets.
				return EExcelBool.False;
			}
		}

		// ---------------------------------------------------------------------
		// ExportFileToHtml
		// ---------------------------------------------------------------------
		public EExcelBool ExportFileToHtml(string filePath, string destFilePath, bool throwIfNoExcel)
		{
			// Saves the entire workbook in Excel's HTML format with a single SaveAs instead of
			// publishing one sheet or range, so no sheet loop is needed. Returns True once SaveAs
			// completes.
			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Export file to HTML. Filepath: {0}", filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);
					oBook.RefreshAll();   // for external data ranges

					oBook.SaveAs(destFilePath, XlFileFormat.xlHtml,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						XlSaveAsAccessMode.xlNoChange,
						Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing);

					return EExcelBool.True;
				}
				finally
				{
					ReleaseComObjects();
				}
			}
		}

		// ---------------------------------------------------------------------
		// ExportToPdf
		// ---------------------------------------------------------------------
		public EExcelBool ExportToPdf(string filePath, string sheetName,
			int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable,
			string destFilePath)
		{
			// Sheet and range selection work as in ExportToHtml, but there is no throwIfNoExcel
			// switch: any failure to open Excel returns NoExcel.
			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Export to PDF. Sheetname: {0}, filepath: {1}", sheetName, filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);
					oBook.RefreshAll();   // for external data ranges

					oSheets = oBook.Sheets;
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							if (sheetName == null || ws.Name.ToLower() == sheetName.ToLower())
							{
								Workbook wb = excelInstanceInfo.oExcel.ActiveWorkbook;

								if (firstColNullable != null && firstRowNullable != null && lastColNullable != null && lastRowNullable != null)
								{
									string firstCell = string.Format("{0}{1}", Utils.GenerateExcelColumnCaption(firstColNullable.Value), firstRowNullable.Value);
									string lastCell = string.Format("{0}{1}", Utils.GenerateExcelColumnCaption(lastColNullable.Value), lastRowNullable.Value);
									// This local range hides the range field. ReleaseComObjects
									// only sees the field, so the local must be released here.
									Range range = ws.get_Range(firstCell, lastCell);
									try
									{
										// Export failures are rethrown as a plain Exception that
										// carries the installation hint and the original message.
										// The original exception type is lost.
										range.ExportAsFixedFormat(
											XlFixedFormatType.xlTypePDF,
											destFilePath, XlFixedFormatQuality.xlQualityStandard,
											true, true,
											Type.Missing, Type.Missing,
											false, Type.Missing);
									}
									catch (Exception ex)
									{
										// Excel 2003 is not compatible with this feature.
										// To output to PDF please ensure Excel 2007 and the Office 2007 PDF
										// Add-In are installed.
										throw new Exception(string.Format("To output to PDF please ensure Microsoft Excel 2007 and the Microsoft Office 2007 PDF Add-In are installed. (message: {0})", ex.Message));
									}
									Marshal.ReleaseComObject(range);
									range = null;
								}
								else
								{
									try
									{
										ws.ExportAsFixedFormat(
											XlFixedFormatType.xlTypePDF,
											destFilePath, XlFixedFormatQuality.xlQualityStandard,
											true, true,
											Type.Missing, Type.Missing,
											false, Type.Missing);
									}
									catch (Exception ex)
									{
										// Excel 2003 is not compatible with this feature.
										// To output to PDF please ensure Excel 2007 and the Office 2007 PDF
										// Add-In are installed.
										throw new Exception(string.Format("To output to PDF please ensure Microsoft Excel 2007 and the Microsoft Office 2007 PDF Add-In are installed. (message: {0})", ex.Message));
									}
								}

								// Only wb is released here; the matched ws stays in its field and
								// is released by the finally cleanup.
								Marshal.ReleaseComObject(wb);
								wb = null;

								return EExcelBool.True;
							}
							else
							{
								Marshal.ReleaseComObject(ws);
								ws = null;
							}
						}
						Marshal.ReleaseComObject(objSheet);
						objSheet = null;
					}
				}
				finally
				{
					ReleaseComObjects();
				}

				return EExcelBool.False;
			}
		}

		// ---------------------------------------------------------------------
		// ExportFileToPdf
		// ---------------------------------------------------------------------
		public EExcelBool ExportFileToPdf(string filePath, string destFilePath)
		{
			// Exports the whole workbook to one PDF rather than a single sheet. A failure to open
			// Excel always returns NoExcel.
			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Export file to PDF. Filepath: {0}", filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);
					oBook.RefreshAll();   // for external data ranges

					bool openAfterPublish = true;
					try
					{
						oBook.ExportAsFixedFormat(
							XlFixedFormatType.xlTypePDF,
							destFilePath, XlFixedFormatQuality.xlQualityStandard,
							true, openAfterPublish,
							Type.Missing, Type.Missing,
							false, Type.Missing);
					}
					catch (Exception ex)
					{
						// Excel 2003 is not compatible with this feature.
						// To output to PDF please ensure Excel 2007 and the Office 2007 PDF
						// Add-In are installed.
						throw new Exception(string.Format("To output to PDF please ensure Microsoft Excel 2007 and the Microsoft Office 2007 PDF Add-In are installed. (message: {0})", ex.Message));
					}

					return EExcelBool.True;
				}
				finally
				{
					ReleaseComObjects();
				}
			}
		}

		// ---------------------------------------------------------------------
		// ExportToCsv
		// ---------------------------------------------------------------------
		public EExcelBool ExportToCsv(string filePath, string sheetName,
			string destFilePath, string colDelimiter, ECsvEscapeType csvEscapeType)
		{
			// Delimiters typed as two-character escapes become real characters: backslash-n turns
			// into CR LF and backslash-t into a tab. A null colDelimiter throws here, before Excel
			// is opened.
			colDelimiter = colDelimiter.Replace("\\n", "\r\n").Replace("\\t", "\t");

			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Export to CSV. Sheetname: {0}, filepath: {1}", sheetName, filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);
					oBook.RefreshAll();   // for external data ranges

					oSheets = oBook.Sheets;
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							if (sheetName == null || ws.Name.ToLower() == sheetName.ToLower())
							{
								// WorksheetToCSV writes the whole file. The matched ws stays in
								// its field for the finally cleanup.
								WorksheetToCSV(ws, destFilePath, colDelimiter, csvEscapeType);
								return EExcelBool.True;
							}
							else
							{
								Marshal.ReleaseComObject(ws);
								ws = null;
							}
						}
						Marshal.ReleaseComObject(objSheet);
						objSheet = null;
					}
				}
				finally
				{
					ReleaseComObjects();
				}

				return EExcelBool.False;
			}
		}
		/// <summary>
		/// Reads the used range in blocks of 100 rows through Value2, so each block costs one COM
		/// call instead of one per cell, and writes one CSV line per row. Numeric cells cost one
		/// extra call each to fetch their displayed text.
		/// </summary>
		private void WorksheetToCSV(Worksheet ws, string destFilePath,
			string colDelimiter, ECsvEscapeType csvEscapeType)
		{
			Encoding encoding = Encoding.GetEncoding(1252);
			// The writer uses the 1252 code page and overwrites any existing file, because append
			// is false.
			using (TextWriter writer = new StreamWriter(destFilePath, false, encoding))
			{
				var used = ws.UsedRange;
				var rows = used.Rows;
				var columns = used.Columns;
				for (int i = 1; i <= rows.Count; i += 100)
				{
					// Each block reads rows i through i+99, so a block is 100 rows and the next
					// block starts at i+100. Example: with 250 rows the blocks are 1-100, 101-200
					// and 201-250.
					int j = Math.Min(i + 99, rows.Count);
					// Each block spans from column A to the column numbered by the used range's
					// column count, covering rows i to j.
					Range fullRange = used.get_Range("A" + i, Utils.GenerateExcelColumnCaption(columns.Count) + j);
					object values = fullRange.Value2;
					if (values != null)
					{
						// Value2 on a multi-cell range gives a 1-based object[,], so both loops
						// below start at 1 and run up to GetUpperBound.
						// A single-cell range gives a plain value, which is put into a 1-based
						// 1x1 array.
						object[,] datas = values as object[,];
						if (datas == null)
						{
							datas = (object[,])Array.CreateInstance(typeof(object), new int[] { 1, 1 }, new int[] { 1, 1 });
							datas[1, 1] = values;
						}
						for (int k = 1; k <= datas.GetUpperBound(0); k++)
						{
							var cellValues = new List<string>();
							for (int m = 1; m <= datas.GetUpperBound(1); m++)
							{
								var value = datas[k, m];
								string valueString = "";
								if (value != null)
								{
									// Doubles are read again as the cell's Text, so the CSV gets
									// the displayed format rather than the raw number; Value2 also
									// returns dates as doubles. The cell is at column m, row i + k
									// - 1. Example: block i = 101 with k = 3 reads row 103.
									if (value.GetType() == (typeof(double)))
									{
										Range specificRange = used.get_Range(Utils.GenerateExcelColumnCaption(m) + (i + k - 1), Type.Missing);
										valueString = (specificRange.Text ?? "").ToString();
										Marshal.ReleaseComObject(specificRange);
										specificRange = null;
									}
									else
									{
										// Other types, such as strings and booleans, are written
										// with ToString.
										valueString = value.ToString();
									}
								}
								// Empty cells add an empty string, so each row keeps the full
								// column count of the block.
								cellValues.Add(valueString);
							}
							WriteValuesToCsv(writer, cellValues, colDelimiter, csvEscapeType);
						}
					}
					Marshal.ReleaseComObject(fullRange);
					fullRange = null;
				}
				// The range collections are released only after every block has been written.
				Marshal.ReleaseComObject(columns);
				columns = null;
				Marshal.ReleaseComObject(rows);
				rows = null;
				Marshal.ReleaseComObject(used);
				used = null;
			}
		}
		/// <summary>
		/// Escapes each value and writes it, with the delimiter only between values, then ends the
		/// line with the writer's NewLine. Example: values a, b and empty with delimiter ';' and no
		/// escaping write a;b; followed by the newline.
		/// </summary>
		private void WriteValuesToCsv(TextWriter writer, List<string> cellValues,
			string colDelimiter, ECsvEscapeType csvEscapeType)
		{
			bool not_first = false;
			foreach (string s in cellValues)
			{
				string output_s = s;
				output_s = EscapeValue(output_s, colDelimiter, csvEscapeType);
				if (not_first)
					writer.Write(colDelimiter);
				writer.Write(output_s);
				not_first = true;
			}
			writer.WriteLine();
		}

		/// <summary>
		/// DontEscape returns values unchanged. For any other type, an empty value becomes a pair
		/// of quotes only under DontUsePairs and stays empty otherwise. A non-empty value that
		/// contains the delimiter, a quote, CR or LF is wrapped in quotes, with inner quotes
		/// doubled. Example: with ',' the value 5" x, 7 becomes "5"" x, 7". An empty delimiter
		/// matches every non-empty value, so all of them get quoted.
		/// </summary>
		private string EscapeValue(string value, string colDelimiter,
			ECsvEscapeType csvEscapeType)
		{
			if (csvEscapeType != ECsvEscapeType.DontEscape)
			{
				if (value.Length == 0)
				{
					bool escape_empty_strings = (csvEscapeType == ECsvEscapeType.DontUsePairs);
					if (escape_empty_strings)
						value = "\"\"";
				}
				else
				{
					if (value.Contains(colDelimiter) || value.Contains("\"") || value.Contains("\r") || value.Contains("\n"))
						value = "\"" + value.Replace("\"", "\"\"") + "\"";
				}
			}
			return value;
		}

		private void GetChartSize(Microsoft.Office.Interop.Excel.Chart chart, out int width, out int height)
		{
			// Measures a chart by exporting it to a temporary PNG and reading the image's pixel
			// size, then deletes the file. Versions below 12 add 20 pixels to both width and
			// height. If no file appears, both outputs stay 0.
			using (new FakeImpersonator())
			{
				width = 0;
				height = 0;
				string tempFileName = TempUtils.GetTemporaryFilePath(false, null, ".png");
				try
				{
					chart.Export(tempFileName, "png", Type.Missing);
				}
				catch (Exception ex)
				{
					// The localized format receives the temporary path, the message and the stack
					// trace of the export error.
					throw new Exception(string.Format(GetResourceText("ExportException"), tempFileName, ex.Message, ex.StackTrace));
				}

				if (File.Exists(tempFileName))
				{
					// The image is read through a stream that is closed before File.Delete runs,
					// so the file is not held open.
					using (var fs = new FileStream(tempFileName, FileMode.Open, FileAccess.Read))
					{
						using (var image = Image.FromStream(fs))
						{
							if (excelVersion >= 12)
							{
								width = image.Width;
								height = image.Height;
							}
							else
							{
								width = image.Width + 20;
								height = image.Height + 20;
							}
						}
					}
					File.Delete(tempFileName);
				}
			}
		}

		// ---------------------------------------------------------------------
		// ExportChart
		// ---------------------------------------------------------------------
		public EExcelBool ExportChart(string filePath, CChart chart,
			string destFilePath, int? forceWidth, bool throwIfNoExcel)
		{
			// The CChart decides the lookup. A non-null chartAsObject_sheetName selects an
			// embedded chart by index on that worksheet; otherwise a chart sheet is matched by
			// chartAsSheet_chartName. Returns True when a chart was found and exported, and False
			// when none matched.
			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Export chart. Filepath: {0}", filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);
					oBook.RefreshAll();   // for external data ranges

					if (chart.chartAsObject_sheetName != null)
					{
						oSheets = oBook.Sheets;
						for (int i = 0; i < oSheets.Count; i++)
						{
							objSheet = oSheets[i + 1];
							ws = objSheet as Worksheet;
							if (ws != null)
							{
								if (ws.Name.ToLower() == chart.chartAsObject_sheetName.ToLower())
								{
									chartObjects = (ChartObjects)ws.ChartObjects(Type.Missing);
									// The CChart index is zero-based, as GetCharts records it,
									// while ChartObjects.Item is 1-based, hence the + 1. An
									// out-of-range index leaves oChartToExport null.
									if (chart.chartAsObject_chartIndexWithinSheet >= 0 &&
										chart.chartAsObject_chartIndexWithinSheet < chartObjects.Count)
									{
										chartObject = (ChartObject)chartObjects.Item(chart.chartAsObject_chartIndexWithinSheet + 1);
										this.oChart = chartObject.Chart;
										// oChart and oChartToExport point at the same chart. The
										// break leaves ws and objSheet in their fields for
										// cleanup.
										this.oChartToExport = oChart;
										break;
									}
								}
								Marshal.ReleaseComObject(ws);
								ws = null;
							}
							Marshal.ReleaseComObject(objSheet);
							objSheet = null;
						}
					}
					else
					{
						Workbook wb = excelInstanceInfo.oExcel.ActiveWorkbook;
						Sheets sheets = wb.Charts;

						for (int i = 0; i < sheets.Count; i++)
						{
							this.oChart = (Chart)sheets[i + 1];
							// Chart sheet names are compared case-sensitively here, unlike the
							// worksheet name above.
							if (chart.chartAsSheet_chartName == oChart.Name)
							{
								this.oChartToExport = oChart;
								break;
							}
							Marshal.ReleaseComObject(oChart);
							oChart = null;
						}

						Marshal.ReleaseComObject(sheets);
						Marshal.ReleaseComObject(wb);
						sheets = null;
						wb = null;
					}

					// forceWidth takes priority. Otherwise version 12 and above export at the
					// chart's own size, while older versions resize to chart.width and measure it
					// first with GetChartSize when it is unset. The measured width and height are
					// written back onto the caller's CChart.
					if (this.oChartToExport != null)
					{
						if (forceWidth != null)
						{
							ExportChartWithResize(destFilePath, forceWidth.Value);
						}
						else
						{
							if (excelVersion >= 12)
							{
								ExportChartWithOutResize(destFilePath);
							}
							else
							{
								if (chart.width == null)
								{
									GetChartSize(oChartToExport, out int out_width, out int out_height);
									chart.width = out_width;
									chart.height = out_height;
								}
								if (chart.width != null)
								{
									ExportChartWithResize(destFilePath, chart.width.Value);
								}
							}
						}
						return EExcelBool.True;
					}
				}
				finally
				{
					ReleaseComObjects();
				}
				return EExcelBool.False;
			}
		}

		// ---------------------------------------------------------------------
		// GetCharts
		// ---------------------------------------------------------------------
		public EExcelBool GetCharts(string absFilePath, bool throwIfNoExcel, out List<CChart> charts)
		{
			// Lists every embedded chart worksheet by worksheet, then every chart sheet, and
			// measures each one with GetChartSize, which exports one temporary PNG per chart.
			// Embedded charts are keyed by sheet name and zero-based index, the same pair
			// ExportChart takes back. Unlike the export methods, this one does not refresh the
			// workbook first.
			using (new FakeImpersonator())
			{
				// The list is assigned before Excel is opened, so a NoExcel result still hands
				// back an empty list.
				charts = new List<CChart>();

				try
				{
					string msg = string.Format(
						"Get charts. Filepath: {0}", absFilePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(absFilePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);

					oSheets = oBook.Sheets;
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							chartObjects = (ChartObjects)ws.ChartObjects(Type.Missing);
							for (int j = 0; j < chartObjects.Count; j++)
							{
								chartObject = (ChartObject)chartObjects.Item(j + 1);
								chart = chartObject.Chart;
								CChart c = new CChart(ws.Name, j);
								int out_width, out_height;
								GetChartSize(chart, out out_width, out out_height);
								c.width = out_width;
								c.height = out_height;
								charts.Add(c);
								Marshal.ReleaseComObject(chart);
								chart = null;
								Marshal.ReleaseComObject(chartObject);
								chartObject = null;
							}
							Marshal.ReleaseComObject(chartObjects);
							chartObjects = null;
							Marshal.ReleaseComObject(ws);
							ws = null;
							Marshal.ReleaseComObject(objSheet);
							objSheet = null;
						}
						else
						{
							// Chart sheets found in the Sheets collection are skipped here; the
							// Charts loop below covers them.
							if (objSheet != null)
								Marshal.ReleaseComObject(objSheet);
							objSheet = null;
						}
					}

					// Examine charts in workbook
					Workbook wb = excelInstanceInfo.oExcel.ActiveWorkbook;
					Sheets sheets = wb.Charts;
					for (int i = 0; i < sheets.Count; i++)
					{
						chart = (Microsoft.Office.Interop.Excel.Chart)sheets[i + 1];

						CChart c = new CChart(chart.Name);
						int out_width, out_height;
						GetChartSize(chart, out out_width, out out_height);
						c.width = out_width;
						c.height = out_height;
						charts.Add(c);

						Marshal.ReleaseComObject(chart);
						chart = null;
					}
					Marshal.ReleaseComObject(sheets);
					Marshal.ReleaseComObject(wb);
					sheets = null;
					wb = null;
				}
				finally
				{
					ReleaseComObjects();
				}

				// Returns True whenever the workbook could be read. An empty list means it has no
				// charts.
				return EExcelBool.True;
			}
		}

		// ---------------------------------------------------------------------
		// ExportToImage
		// ---------------------------------------------------------------------
		public EExcelBool ExportToImage(string filePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow, string destFilePath, bool throwIfNoExcel)
		{
			// Turns a cell range into a PNG by pasting a bitmap of it into an empty chart and
			// exporting that chart. The scratch worksheet and chart are added to the open
			// workbook, which cleanup closes unsaved.
			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Export to image. Sheet name: {0}, filepath: {1}",
						sheetName, filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						 Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						 Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						 false, Type.Missing, Type.Missing, Type.Missing, true);

					oSheets = oBook.Sheets;

					worksheets = oBook.Worksheets;
					// The scratch worksheet is added before the chart, so the chart has somewhere
					// to be moved.
					Temporary_Worksheet = (Worksheet)worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);

					charts = excelInstanceInfo.oExcel.Charts;
					// The reference returned by Charts.Add is dropped right away; the new chart is
					// reached through ActiveChart instead.
					object chartsAddReturnObject = charts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
					Marshal.ReleaseComObject(chartsAddReturnObject);
					chartsAddReturnObject = null;

					activeChart = excelInstanceInfo.oExcel.ActiveChart;
					// Location moves the new chart onto the scratch worksheet as an embedded
					// object. The chart field is then read again from ActiveChart, so it refers to
					// the moved chart.
					object chartLocationReturnObject = activeChart.Location(
						 XlChartLocation.xlLocationAsObject,
						 Temporary_Worksheet.Name);
					Marshal.ReleaseComObject(chartLocationReturnObject);
					chartLocationReturnObject = null;

					chart = excelInstanceInfo.oExcel.ActiveChart;

					bool blnTheSheet = false;
					// The sheet name must match exactly, case included. On a match, ws and
					// objSheet stay set for cleanup.
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							if (ws.Name == sheetName)
							{
								blnTheSheet = true;
								break;
							}
							Marshal.ReleaseComObject(ws);
							ws = null;
						}
						else
						{
							Marshal.ReleaseComObject(objSheet);
							objSheet = null;
						}
					}

					if (blnTheSheet)
					{
						// The bounds are 1-based column and row numbers, turned into A1 cell
						// addresses.
						string firstCell = string.Format("{0}{1}", Utils.GenerateExcelColumnCaption(firstCol), firstRow);
						string lastCell = string.Format("{0}{1}", Utils.GenerateExcelColumnCaption(lastCol), lastRow);
						this.range = ws.get_Range(firstCell, lastCell);
						// The bitmap is pasted onto the scratch sheet first because the resulting
						// Picture's size tells how large the chart must be.
						this.range.CopyPicture(XlPictureAppearance.xlScreen, XlCopyPictureFormat.xlBitmap);
						try
						{
							Temporary_Worksheet.Paste();
						}
						catch (Exception e)
						{
							// Paste failures with that COM error code or that message are rethrown
							// as the image-size message; any other error is rethrown as it is.
							if ((e as System.Runtime.InteropServices.COMException) != null && (e as System.Runtime.InteropServices.COMException).ErrorCode == -2146827284 || e.Message == "Microsoft Office Excel cannot paste the data.")
							{
								throw new Exception("Due to the large selected range value, the size of the image exceeds the image size restriction. Please reduce the selected range value and try again.");
							}
							else
							{
								throw e;
							}
						}

						// Pictures(1) is the picture just pasted onto the fresh scratch worksheet.
						picture = Temporary_Worksheet.Pictures(1) as Picture;
						double picture_width = picture.Width;
						double picture_height = picture.Height;

						this.activeChart = excelInstanceInfo.oExcel.ActiveChart;
						this.shapes = Temporary_Worksheet.Shapes;
						// Shapes.Item(1) is taken to be the embedded chart, which was placed on
						// the scratch worksheet before the picture.
						this.shape = shapes.Item(1);
						// This local hides the excelVersion field and is read fresh from Excel. A
						// null result means no padding.
						int? excelVersion = ExcelOpener.GetExcelVersion(excelInstanceInfo.oExcel);
						float extraWidth = 0;
						// Versions 11 and below pad both sides by 7.5 points. Example: a 300 x 120
						// picture gives a 307.5 x 127.5 shape. Version 12 and above, or an unknown
						// version, use the picture's own size.
						if (excelVersion != null && excelVersion <= 11)
						{
							extraWidth = 7.5f;
						}
						this.shape.Width = (float)picture_width + extraWidth;
						this.shape.Height = (float)picture_height + extraWidth;
						try
						{
							// The clipboard still holds the range bitmap, so this pastes it into
							// the resized chart.
							chart.Paste();
						}
						catch (Exception e)
						{
							if ((e as System.Runtime.InteropServices.COMException) != null && (e as System.Runtime.InteropServices.COMException).ErrorCode == -2146827284 || e.Message == "Microsoft Office Excel cannot paste the data.")
							{
								throw new Exception("Due to the large selected range value, the size of the image exceeds the image size restriction. Please reduce the selected range value and try again.");
							}
							else
							{
								throw e;
							}
						}
						// The chart is exported as BMP first and as GIF only if the BMP export
						// throws. The first format that does not throw ends the loop.
						string[] extensions = new string[] { "bmp", "gif" };
						string temporary_image_file_path = null;
						bool exportResult = false;
						foreach (string extension in extensions)
						{
							temporary_image_file_path = TempUtils.GetTemporaryFilePath(
								false, System.IO.Path.GetFileNameWithoutExtension(destFilePath), extension);
							try
							{
								exportResult = activeChart.Export(temporary_image_file_path, extension, Type.Missing);
								break;
							}
							catch { }
						}

						Marshal.ReleaseComObject(shape);

						// Save the image in the default format
						System.Drawing.Bitmap image = new System.Drawing.Bitmap(temporary_image_file_path);
						image.Save(destFilePath, ImageFormat.Png);
						image.Dispose();
						image = null;

						// The temporary BMP or GIF is removed once the PNG is written. True is
						// returned only if Export itself reported success.
						File.Delete(temporary_image_file_path);

						if (exportResult == true)
						{
							return EExcelBool.True;
						}
					}
				}
				finally
				{
					ReleaseComObjects();
				}

				// False also covers a sheet name that matched no worksheet.
				return EExcelBool.False;
			}
		}
		/// <summary>
		/// Writes oChartToExport as a PNG at its current size, so ExportChart must have found the
		/// chart before calling it.
		/// </summary>
		private void ExportChartWithOutResize(string destFilePath)
		{
			using (new FakeImpersonator())
			{
				oChartToExport.Export(destFilePath, "png", Type.Missing);
			}
		}

		/// <summary>
		/// Moves the chart onto a fresh scratch worksheet, then calls ActualExportChartWithResize
		/// up to six times, each time adjusting the requested width until the PNG comes out at
		/// forceWidth.
		/// </summary>
		private void ExportChartWithResize(string destFilePath, int forceWidth)
		{
			using (new FakeImpersonator())
			{
				// ActualExportChartWithResize actually doesn't management forceWidth as it should be:
				// Excel antialiases the chart when it expands it, which causes extra colors in the chart
				// We must compensate with repetitive approximations to the intended width, in order to
				// get a percise chart image.

				Sheets worksheets = oBook.Worksheets;
				// On this worksheet the chart becomes shape 1, which is where
				// ActualExportChartWithResize looks for it.
				Temporary_Worksheet = (Worksheet)worksheets.Add(
					Type.Missing, Type.Missing, Type.Missing, Type.Missing);

				Chart chart = oChartToExport.Location(XlChartLocation.xlLocationAsObject,
					Temporary_Worksheet.Name);

				int approx_width = forceWidth;
				bool finished = false;
				// After each export, the PNG width is compared with forceWidth and the request is
				// scaled by their ratio. Example: forceWidth 400 gives a 420-pixel image, so the
				// multiplier is 1.05 and the next request is (int)(400 / 1.05) = 380; if that
				// export is 400 pixels wide, the loop stops.
				for (int i = 0; i < 6; i++)
				{
					ActualExportChartWithResize(Temporary_Worksheet, destFilePath, approx_width);
					// Check the size
					if (File.Exists(destFilePath))
					{
						using (var fs = new FileStream(destFilePath, FileMode.Open, FileAccess.Read))
						{
							using (var image = Image.FromStream(fs))
							{
								if (image.Width != forceWidth)
								{
									double multiplier = (double)image.Width / forceWidth;
									int approx_width_in_sizes = (int)(approx_width / multiplier);
									// When scaling no longer changes the integer width, further
									// tries cannot help, so the last file is kept. If no file was
									// written, the same width is tried again.
									if (approx_width == approx_width_in_sizes)
										finished = true;
									else
										approx_width = approx_width_in_sizes;
								}
								else
								{
									finished = true;
								}
							}
						}
					}
					if (finished)
						break;
				}

				Marshal.ReleaseComObject(chart);
				Marshal.ReleaseComObject(worksheets);
				chart = null;
				worksheets = null;

			}
		}

		/// <summary>
		/// Resizes shape 1 of the given scratch worksheet to outWidth and writes a PNG to
		/// destFilePath, replacing any earlier file. Each call adds another worksheet and an empty
		/// chart of matching size, so the resize loop can leave up to six extra sheets until
		/// cleanup closes the workbook unsaved.
		/// </summary>
		private void ActualExportChartWithResize(Worksheet Temporary_Worksheet, string destFilePath, int outWidth)
		{
			using (new FakeImpersonator())
			{
				Shapes shapes = Temporary_Worksheet.Shapes;
				Shape shape = shapes.Item(1);
				Marshal.ReleaseComObject(shapes);
				shapes = null;
				// The aspect ratio is locked before Width is set, so Height follows and only the
				// width has to be chosen.
				shape.LockAspectRatio = Microsoft.Office.Core.MsoTriState.msoTrue;
				shape.Left = 0;
				shape.Top = 0;
				shape.Width = outWidth;

				if (File.Exists(destFilePath))
				{
					File.Delete(destFilePath);
				}

				Sheets worksheets = oBook.Worksheets;
				Worksheet Temporary_Wrk_Sheet = (Worksheet)worksheets.Add(
					Type.Missing, Type.Missing, Type.Missing, Type.Missing);

				Sheets charts = excelInstanceInfo.oExcel.Charts;
				object object_Temporary_Chart = charts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);

				// Relies on ActiveChart being the chart that Charts.Add just created; Location
				// then embeds it on the new worksheet.
				Chart Actual_Chart = excelInstanceInfo.oExcel.ActiveChart;
				Chart Temporary_Chart = Actual_Chart.Location(
					XlChartLocation.xlLocationAsObject, Temporary_Wrk_Sheet.Name);
				Marshal.ReleaseComObject(object_Temporary_Chart);
				Marshal.ReleaseComObject(Temporary_Chart);
				Marshal.ReleaseComObject(Actual_Chart);
				object_Temporary_Chart = null;
				Temporary_Chart = null;
				Actual_Chart = null;

				shapes = Temporary_Wrk_Sheet.Shapes;
				Shape Temporary_Wrk_Shape = shapes.Item(1);
				Marshal.ReleaseComObject(shapes);
				shapes = null;
				Temporary_Wrk_Shape.Left = 0;
				Temporary_Wrk_Shape.Top = 0;
				// The empty chart is given the resized shape's width and height, ready to receive
				// it as a picture.
				Temporary_Wrk_Shape.Width = shape.Width;
				Temporary_Wrk_Shape.Height = shape.Height;
				Marshal.ReleaseComObject(Temporary_Wrk_Shape);
				Temporary_Wrk_Shape = null;

				// Version 12 and above export the resized chart directly. Older versions copy the
				// shape as a picture, paste it into the empty chart and export that chart.
				if (excelVersion >= 12)
				{
					shape.Chart.Export(destFilePath, "png", Type.Missing);
				}
				else
				{
					shape.CopyPicture(XlPictureAppearance.xlScreen, XlCopyPictureFormat.xlPicture);
					// Relies on ActiveChart still being the empty chart embedded above.
					Chart Temporary_Wrk_Chart = excelInstanceInfo.oExcel.ActiveChart;
					try
					{
						Temporary_Wrk_Chart.Paste(Type.Missing);
					}
					catch (Exception e)
					{
						// Uses the same paste-error mapping as ExportToImage, but with localized
						// texts.
						if ((e as System.Runtime.InteropServices.COMException) != null && (e as System.Runtime.InteropServices.COMException).ErrorCode == -2146827284
							|| e.Message == GetResourceText("MSExcelCannotPasteData"))
						{
							throw new Exception(GetResourceText("RangeValueException"));
						}
						else
						{
							throw e;
						}
					}
					Temporary_Wrk_Chart.Export(destFilePath, "png", Type.Missing);
					Marshal.ReleaseComObject(Temporary_Wrk_Chart);
				}
				Marshal.ReleaseComObject(worksheets);
				Marshal.ReleaseComObject(shape);
				Marshal.ReleaseComObject(Temporary_Wrk_Sheet);
				Marshal.ReleaseComObject(charts);
				worksheets = null;
				shape = null;
				Temporary_Wrk_Sheet = null;
				charts = null;
			}
		}
		#endregion

		#region Excel sheet operations

		// ---------------------------------------------------------------------
		// GetSheetNames
		// ---------------------------------------------------------------------
		public EExcelBool GetSheetNames(string filePath, bool throwIfNoExcel,
			out List<string> sheetNames)
		{
			// Collects worksheet names in tab order and skips chart sheets. The list is assigned
			// before Excel opens, so a NoExcel result still hands back an empty list.
			using (new FakeImpersonator())
			{
				sheetNames = new List<string>();
				try
				{
					string msg = string.Format(
						"Get sheet names. Filepath: {0}", filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);

					oSheets = oBook.Sheets;
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							sheetNames.Add(ws.Name);
							Marshal.ReleaseComObject(ws);
							ws = null;
						}
						Marshal.ReleaseComObject(objSheet);
						objSheet = null;
					}
				}
				finally
				{
					ReleaseComObjects();
				}

				return EExcelBool.True;
			}
		}

		// ---------------------------------------------------------------------
		// SelectSheet
		// ---------------------------------------------------------------------
		public EExcelBool SelectSheet(string filePath, bool throwIfNoExcel,
			string sheetName)
		{
			// Activates the named worksheet and saves the workbook back over filePath, so the file
			// opens on that sheet. A name that matches no worksheet leaves the file untouched and
			// still returns True. sheetName must not be null, since ToLower is called on it.
			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Select sheet. Sheet name: {0}, filepath: {1}", sheetName, filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);

					oSheets = oBook.Sheets;
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							if (ws.Name.ToLower() == sheetName.ToLower())
							{
								ws.Activate();

								// Save closes the workbook itself. The later Close in
								// ReleaseComObjects is guarded by an empty catch.
								Save(oBook, filePath);

								// Break out when found
								break;
							}
							Marshal.ReleaseComObject(ws);
							ws = null;
						}
						Marshal.ReleaseComObject(objSheet);
						objSheet = null;
					}
				}
				finally
				{
					ReleaseComObjects();
				}

				return EExcelBool.True;
			}
		}

		// ---------------------------------------------------------------------
		// PrintSheet
		// ---------------------------------------------------------------------
		public EExcelBool PrintSheet(string filePath, bool throwIfNoExcel,
			string sheetName, string printerName)
		{
			// Switches the system default printer to printerName for the length of the job and
			// restores the previous one in finally, even when printing throws. If the switch
			// fails, the method throws before Excel is opened.
			using (new FakeImpersonator())
			{
				String defaultPrinterName = PrinterUtils.GetDefaultPrinterName();
				bool setResult = PrinterUtils.SetDefaultPrinter(printerName);
				if (!setResult)
				{
					throw new Exception(string.Format("Unable to use printer '{0}'.", printerName));
				}
				else
				{
					try
					{
						// ActualPrintSheet opens Excel, so Excel starts only after the default
						// printer has been switched.
						return ActualPrintSheet(filePath, throwIfNoExcel, sheetName);
					}
					finally
					{
						PrinterUtils.SetDefaultPrinter(defaultPrinterName);
					}
				}
			}
		}
		/// <summary>
		/// Runs inside PrintSheet's FakeImpersonator scope rather than opening its own. Prints the
		/// first worksheet whose name matches case-insensitively, with every PrintOut argument left
		/// at its default. No match prints nothing and still returns True.
		/// </summary>
		private EExcelBool ActualPrintSheet(string filePath, bool throwIfNoExcel,
			string sheetName)
		{
			try
			{
				string msg = string.Format(
					"Print sheet. Sheet name: {0}, filepath: {1}", sheetName, filePath);
				excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
					out excelVersion, out messageFilter, out excelCultureInfoUtils);
			}
			catch
			{
				if (throwIfNoExcel)
					throw;
				else
					return EExcelBool.NoExcel;
			}

			try
			{
				oBooks = excelInstanceInfo.oExcel.Workbooks;
				oBook = oBooks.Open(filePath,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					false, Type.Missing, Type.Missing, Type.Missing, true);

				oSheets = oBook.Sheets;
				for (int i = 0; i < oSheets.Count; i++)
				{
					objSheet = oSheets[i + 1];
					ws = objSheet as Worksheet;
					if (ws != null)
					{
						if (ws.Name.ToLower() == sheetName.ToLower())
						{
							ws.PrintOut(
								Type.Missing, Type.Missing, Type.Missing, Type.Missing,
								Type.Missing, Type.Missing, Type.Missing, Type.Missing);
							break;
						}
						Marshal.ReleaseComObject(ws);
						ws = null;
					}
					Marshal.ReleaseComObject(objSheet);
					objSheet = null;
				}
			}
			finally
			{
				ReleaseComObjects();
			}

			return EExcelBool.True;
		}

		/// <summary>
		/// Saves through a temporary file: SaveAs to a temp path with the same name and extension,
		/// close the workbook, then delete the original and move the temp file into its place. If
		/// the original no longer exists, its folder tree is created first.
		/// </summary>
		private void Save(Workbook oBook, string orgFilePath)
		{
			string oldFileName = Path.GetFileNameWithoutExtension(orgFilePath);
			string oldExt = Path.GetExtension(orgFilePath);
			// A .xls file keeps the workbook's own file format, and only a .xlsm extension keeps
			// the macro-enabled format. Every other extension is saved as a standard Open XML
			// workbook under its original extension.
			bool is_xlsm = (oldExt.ToLower() == ".xlsm");
			bool is_xls = (oldExt.ToLower() == ".xls");
			string tmpPath = TempUtils.GetTemporaryFilePath(false, oldFileName, oldExt);

			XlFileFormat fileFormat = (is_xls ? oBook.FileFormat : (is_xlsm ? XlFileFormat.xlOpenXMLWorkbookMacroEnabled : XlFileFormat.xlOpenXMLWorkbook));
			oBook.SaveAs(tmpPath, fileFormat,
				Type.Missing, Type.Missing, Type.Missing, Type.Missing,
				XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing,
				Type.Missing, Type.Missing, Type.Missing);

			// Closing the workbook releases Excel's hold on the temp file, so File.Move can take
			// it.
			oBook.Close(Type.Missing, Type.Missing, Type.Missing);

			using (new FakeImpersonator())
			{
				if (File.Exists(orgFilePath))
					File.Delete(orgFilePath);
				else
					FolderManagerConfigurable.CreateDirectoryTree(Path.GetDirectoryName(orgFilePath));
				File.Move(tmpPath, orgFilePath);
			}
		}
		#endregion

		// ---------------------------------------------------------------------
		// GetSheetSize
		// ---------------------------------------------------------------------
		public static void GetSheetSize(Worksheet ws,
			out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
		{
			// Reads the A1 address of the used range and splits it into numbers. $B$1:$K$13 splits
			// on ':' into $B$1 and $K$13, then on '$' into B, 1 and K, 13, giving rows 1 and 13
			// and the column numbers for B and K. A single-cell address such as $C$5 has no ':',
			// so both corners come from it.
			Range r = ws.UsedRange;
			string a = r.get_Address(
				Type.Missing, Type.Missing, XlReferenceStyle.xlA1,
				Type.Missing, Type.Missing);      // "$B$1:$K$13"
			string[] raux = a.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			string[] r1 = raux[0].Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);
			string[] r2 = (raux.Length > 1 ? raux[1] : raux[0])
				.Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);

			firstRow = int.Parse(r1[1]);
			firstCol = Utils.ExcelColumnCaptionToColumnNumber(r1[0]);
			lastRow = int.Parse(r2[1]);
			lastCol = Utils.ExcelColumnCaptionToColumnNumber(r2[0]);

			Marshal.ReleaseComObject(r);
			r = null;
		}

		// ---------------------------------------------------------------------
		// GetSheetSize
		// ---------------------------------------------------------------------
		public EExcelBool GetSheetSize(string filePath, string sheetName, bool throwIfNoExcel,
			out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
		{
			// The outputs start as null and stay null when no worksheet matches. The method still
			// returns True in that case, so callers must check for null.
			firstCol = null; firstRow = null; lastCol = null; lastRow = null;
			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Get sheet size. Sheet name: {0}, filepath: {1}", sheetName, filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);

					oSheets = oBook.Sheets;
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							if (ws.Name.ToLower() == sheetName.ToLower())
							{
								GetSheetSize(ws, out firstCol, out firstRow,
									out lastCol, out lastRow);

								break;
							}
							Marshal.ReleaseComObject(ws);
							ws = null;
						}
						Marshal.ReleaseComObject(objSheet);
						objSheet = null;
					}
				}
				finally
				{
					ReleaseComObjects();
				}

				return EExcelBool.True;
			}
		}

		// ---------------------------------------------------------------------
		// ExportToSpaceDelimitedText
		// ---------------------------------------------------------------------
		public EExcelBool ExportToSpaceDelimitedText(string filePath, string sheetName,
			int firstCol, int firstRow, int lastCol, int lastRow,
			bool throwIfNoExcel, out string text)
		{
			// text stays null when Excel cannot be opened or no worksheet matches; the latter
			// still returns True.
			text = null;

			using (new FakeImpersonator())
			{
				try
				{
					string msg = string.Format(
						"Export to space delimited text. Sheet name: {0}, filepath: {1}",
						sheetName, filePath);
					excelInstanceInfo = ExcelOpener.OpenExcel(msg, false,
						out excelVersion, out messageFilter, out excelCultureInfoUtils);
				}
				catch
				{
					if (throwIfNoExcel)
						throw;
					else
						return EExcelBool.NoExcel;
				}

				try
				{
					oBooks = excelInstanceInfo.oExcel.Workbooks;
					oBook = oBooks.Open(filePath,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						false, Type.Missing, Type.Missing, Type.Missing, true);

					oSheets = oBook.Sheets;
					HtmlStringBuilder sb = new HtmlStringBuilder();

					const string columnDelimiter = " ";
					for (int i = 0; i < oSheets.Count; i++)
					{
						objSheet = oSheets[i + 1];
						ws = objSheet as Worksheet;
						if (ws != null)
						{
							if (ws.Name.ToLower() == sheetName.ToLower())
							{
								int? excel_sheet_firstCol;
								int? excel_sheet_firstRow;
								int? excel_sheet_lastCol;
								int? excel_sheet_lastRow;
								GetSheetSize(ws, out excel_sheet_firstCol, out excel_sheet_firstRow,
									out excel_sheet_lastCol, out excel_sheet_lastRow);

								// The requested bounds are clamped into the used range. Example:
								// with a used range of B1:K13, a request for columns 1 to 20 and
								// rows 5 to 30 becomes columns 2 to 11 and rows 5 to 13. A
								// firstCol of 15 clamps to 11.
								firstCol = Math.Min(Math.Max(firstCol, excel_sheet_firstCol.Value),
									excel_sheet_lastCol.Value);
								firstRow = Math.Min(Math.Max(firstRow, excel_sheet_firstRow.Value),
									excel_sheet_lastRow.Value);
								lastCol = Math.Max(Math.Min(lastCol, excel_sheet_lastCol.Value),
									excel_sheet_firstCol.Value);
								lastRow = Math.Max(Math.Min(lastRow, excel_sheet_lastRow.Value),
									excel_sheet_firstRow.Value);
								// An inverted request is swapped after clamping. Example: columns
								// 9 to 3 become 3 to 9.
								if (firstCol > lastCol)
								{
									int swap = firstCol; firstCol = lastCol; lastCol = swap;
								}

								if (firstRow > lastRow)
								{
									int swap = firstRow; firstRow = lastRow; lastRow = swap;
								}
								// Cells are read one at a time in row order, and each Text is
								// followed by a space. Rows get no line break, so the whole range
								// comes out as one line.
								Range range = ws.Cells;
								for (int j = firstRow; j <= lastRow; j++)
								{
									for (int k = firstCol; k <= lastCol; k++)
									{
										object range1 = range[j, k];
										Range range2 = range1 as Range;
										if (range2 != null)
										{
											// Prefixing an empty string turns a null Text into an
											// empty string.
											sb.Append((("" + range2.Text).ToString()));
											sb.Append(columnDelimiter);
											Marshal.ReleaseComObject(range2);
											range2 = null;
										}
										Marshal.ReleaseComObject(range1);
										range1 = null;
									}
								}

								Marshal.ReleaseComObject(range);
								range = null;

								// Drops the trailing delimiter; the length check guards against an
								// empty builder.
								if (sb.builder.Length > 0)
									sb.builder.Remove(
										sb.builder.Length - columnDelimiter.Length, columnDelimiter.Length);
								text = sb.ToString();

								break;
							}
							Marshal.ReleaseComObject(ws);
							ws = null;
						}
						Marshal.ReleaseComObject(objSheet);
						objSheet = null;
					}
				}
				finally
				{
					ReleaseComObjects();
				}

				return EExcelBool.True;
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Runs the same cleanup again. Fields already released by a method's finally block are
		/// null and skipped.
		/// </summary>
		public void Dispose()
		{
			ReleaseComObjects();
		}

		#endregion
	}
}
