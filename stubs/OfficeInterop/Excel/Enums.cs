// Stand-in for Microsoft.Office.Interop.Excel: the enumerations the product passes to Excel.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlCalculation { xlCalculationAutomatic = -4105, xlCalculationManual = -4135, xlCalculationSemiautomatic = 2 }
    public enum XlFileFormat { xlCSV = 6, xlExcel8 = 56, xlHtml = 44, xlOpenXMLWorkbook = 51, xlOpenXMLWorkbookMacroEnabled = 52 }
    public enum XlSaveAsAccessMode { xlExclusive = 3, xlNoChange = 1, xlShared = 2 }
    public enum XlSourceType { xlSourceRange = 4, xlSourceSheet = 1 }
    public enum XlHtmlType { xlHtmlStatic = 0 }
    public enum XlReferenceStyle { xlA1 = 1, xlR1C1 = -4150 }
    public enum XlChartLocation { xlLocationAsNewSheet = 1, xlLocationAsObject = 2 }
    public enum XlCopyPictureFormat { xlBitmap = 2, xlPicture = -4147 }
    public enum XlPictureAppearance { xlPrinter = 2, xlScreen = 1 }
    public enum XlFixedFormatType { xlTypePDF = 0, xlTypeXPS = 1 }
    public enum XlFixedFormatQuality { xlQualityStandard = 0, xlQualityMinimum = 1 }
}
