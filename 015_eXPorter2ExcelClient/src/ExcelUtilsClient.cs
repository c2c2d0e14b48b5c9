/*
 * Synchronous static front end to Excel operations: each public method wraps its arguments in an
 * AWorkerThreadParams subclass and hands it to ExecThread, which runs it on a dedicated STA worker
 * thread and blocks until that finishes; the method then reads any result off the same object.
 * Errors reach the caller as exceptions, whether the call failed or the thread died. The bool
 * methods turn a missing result into false.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using eXPorter2Common;

namespace eXPorter2ExcelClient
{
  public class
  ExcelUtilsClient
  {
    /// <summary>
    /// Starts a new worker thread for the request, since the WorkerThreadInfo_Utils constructor
    /// calls Start, and polls it every 100 ms until it finishes, fails or dies.
    /// </summary>
    static
    void ExecThread(AWorkerThreadParams workerThreadParams)
    {
      WorkerThreadInfo_Utils workerThreadInfo_Utils= new WorkerThreadInfo_Utils(workerThreadParams);
      for(;;)
      {
        // IsBusy is checked before IsAlive: a thread that has finished normally is no longer
        // alive, so testing IsAlive first would report a successful call as cancelled.
        if(!workerThreadInfo_Utils.IsBusy())
        {
          // Not busy means either done or failed; a null error means done, and the results are
          // already stored in the request object.
          MyError fatalError= workerThreadInfo_Utils.GetFatalError();
          if(fatalError==null)
          {
            break;
          }
          // The worker's exception is rethrown as a plain Exception carrying the MyError.Print()
          // text, so its original type is not kept.
          throw new Exception(fatalError.Print());
        }
        // Reached when the thread ended without setting done or an error, for example after an
        // abort, which ThreadManager only logs; without this check the loop would spin forever.
        if(!workerThreadInfo_Utils.IsAlive())
        {
          throw new Exception("The worker thread has been cancelled.");
        }
        // The caller's thread is blocked for the whole call, so a call lasting 1 s costs about ten
        // polls.
        Thread.Sleep(100);
      }
    }

    public static
    List<string> GetSheetNames(string relFilePath)
    {
      ETP_SheetNames etp_SheetNames= new ETP_SheetNames(relFilePath);
      ExecThread(etp_SheetNames);
      return etp_SheetNames.sheetNames;
    }

    public static
    List<CChart> GetCharts(string relFilePath)
    {
      ETP_Charts etp_Charts= new ETP_Charts(relFilePath);
      ExecThread(etp_Charts);
      return etp_Charts.charts;
    }

    public static
    void GetSheetSize(string relFilePath, string sheetName, out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
    {
      ETP_SheetSize etp_SheetSize= new ETP_SheetSize(relFilePath, sheetName);
      ExecThread(etp_SheetSize);
      // Copies the request's bounds out; any of them may be null if ExcelClient left them null.
      firstCol= etp_SheetSize.firstCol;
      firstRow= etp_SheetSize.firstRow;
      lastCol= etp_SheetSize.lastCol;
      lastRow= etp_SheetSize.lastRow;
    }

    public static
    string ExportToHtmlPreview(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, string tableWidth)
    {
      ETP_HtmlPreview etp_HtmlPreview= new ETP_HtmlPreview(relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
      ExecThread(etp_HtmlPreview);
      // ExecThread throws rather than returning when the worker failed, so this is whatever
      // ExcelClient returned.
      return etp_HtmlPreview.html;
    }

    public static
    List<string> GetMacroNames(string relFilePath)
    {
      ETP_Macros etp_Macros= new ETP_Macros(relFilePath);
      ExecThread(etp_Macros);
      return etp_Macros.macroNames;
    }

    public static
    void RunMacro(string relFilePath, string macroName)
    {
      ETP_RunMacro etp_RunMacro= new ETP_RunMacro(relFilePath, macroName);
      // No result to return; reaching the end means ExecThread saw the worker finish without an
      // error.
      ExecThread(etp_RunMacro);
    }

    public static
    void SelectSheet(string relFilePath, string sheetName)
    {
      ETP_SelectSheet etp_SelectSheet= new ETP_SelectSheet(relFilePath, sheetName);
      ExecThread(etp_SelectSheet);
    }

    public static
    void PrintSheet(string relFilePath, string sheetName, string printerName)
    {
      ETP_PrintSheet etp_PrintSheet= new ETP_PrintSheet(relFilePath, sheetName, printerName);
      ExecThread(etp_PrintSheet);
    }

    public static
    string ExportToSpaceDelimitedText(string relFilePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
    {
      ETP_ExportToSpaceDelimitedText etp_ExportToSpaceDelimitedText= new ETP_ExportToSpaceDelimitedText(relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow);
      ExecThread(etp_ExportToSpaceDelimitedText);
      return etp_ExportToSpaceDelimitedText.text;
    }

    public static
    bool ExportChart(string relFilePath, CChart chart, string relDestFilePath, int? forceWidth)
    {
      ETP_ExportChart etp_ExportChart= new ETP_ExportChart(relFilePath, chart, relDestFilePath, forceWidth);
      ExecThread(etp_ExportChart);
      // Null and false both become false; for example result null gives false, result true gives
      // true.
      return etp_ExportChart.result!=null && (bool)etp_ExportChart.result;
    }

    public static
    bool ExportFileToHtml(string relFilePath, string relDestFilePath)
    {
      ETP_ExportFileToHtml etp_ExportFileToHtml= new ETP_ExportFileToHtml(relFilePath, relDestFilePath);
      ExecThread(etp_ExportFileToHtml);
      return etp_ExportFileToHtml.result!=null && (bool)etp_ExportFileToHtml.result;
    }

    public static
    bool ExportRangeToHtml(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
    {
      ETP_ExportRangeToHtml etp_ExportRangeToHtml= new ETP_ExportRangeToHtml(relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, relDestFilePath);
      ExecThread(etp_ExportRangeToHtml);
      return etp_ExportRangeToHtml.result!=null && (bool)etp_ExportRangeToHtml.result;
    }

    public static
    bool ExportToImage(string relFilePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow, string relDestFilePath)
    {
      ETP_ExportToImage etp_ExportToImage= new ETP_ExportToImage(relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow, relDestFilePath);
      ExecThread(etp_ExportToImage);
      return etp_ExportToImage.result!=null && (bool)etp_ExportToImage.result;
    }

    public static
    bool ExportToPdf(string relFilePath, string relDestFilePath)
    {
      ETP_ExportFileToPdf etp_ExportFileToPdf= new ETP_ExportFileToPdf(relFilePath, relDestFilePath);
      ExecThread(etp_ExportFileToPdf);
      return etp_ExportFileToPdf.result!=null && (bool)etp_ExportFileToPdf.result;
    }

    public static
    bool ExportRangeToPdf(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
    {
      ETP_ExportRangeToPdf etp_ExportRangeToPdf= new ETP_ExportRangeToPdf(relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, relDestFilePath);
      ExecThread(etp_ExportRangeToPdf);
      return etp_ExportRangeToPdf.result!=null && (bool)etp_ExportRangeToPdf.result;
    }
    public static
    bool ExportSheetToCsv(string relFilePath, string sheetName, string relDestFilePath, string colDelimiter, ECsvEscapeType csvEscapeType)
    {
      ETP_ExportSheetToCsv etp_ExportSheetToCsv= new ETP_ExportSheetToCsv(relFilePath, sheetName, relDestFilePath, colDelimiter, csvEscapeType);
      ExecThread(etp_ExportSheetToCsv);
      return etp_ExportSheetToCsv.result!=null && (bool)etp_ExportSheetToCsv.result;
    }
  }
}
