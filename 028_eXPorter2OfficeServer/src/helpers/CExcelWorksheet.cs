using eXPorter2Common;
using eXPorter2Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace eXPorter2OfficeServer.helpers
{
    internal enum EDataType { text, integerNum, doubleNum, date }
    /// <summary>
    /// NoExcel is a third state alongside True and False.
    /// </summary>
    internal enum EExcelBool { True, False, NoExcel };

	// Subtotal function codes.
	internal enum EExcelSubtotalFun {Average = 1, CountNumbers, Count, Max, Min, Product,
		/// <summary>
		/// Average = 1 numbers the rest in order up to Varp = 11, the same order as Excel's
		/// SUBTOTAL function numbers.
		/// </summary>
		StdDev, StdDevp, Sum, Var, Varp}

	// Uses the actual Excel column number
	// instead of the index into an array of column information.
	internal class SubtotalCol
	{
        public int colIndex;
        public EExcelSubtotalFun excelSubtotalFun;
    }

	internal class ApplyFormattingInfo
	{
		public int startRowIndex;
		public int outline;

		public ApplyFormattingInfo(int startRowIndex, int outline)
		{
			this.startRowIndex = startRowIndex;
			this.outline = outline;
		}
	}
}
