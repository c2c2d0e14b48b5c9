using System;
using eXPorter2OfficeServer.helpers;
using eXPorter2Utils;

namespace eXPorter2OfficeServer.helpers
{
	class CExcelCell
	{
		public object obj; //can be any object, but usually only the following: null, int, double, string (Unicode or not), DateTime
		public EDataType? dataType;

		/// <summary>
		/// Private so obj and dataType always agree. Only the parameterless constructor leaves
		/// dataType null, which marks an empty cell.
		/// </summary>
		private CExcelCell(object obj, EDataType? dataType)
		{
			this.obj = obj;
			this.dataType = dataType;
		}

		public CExcelCell() : this(null, null) {}

		public CExcelCell(int number) : this(number, EDataType.integerNum) {}

		/// <summary>
		/// long and float arguments bind here by implicit conversion. For example, new
		/// CExcelCell(5L) is a doubleNum.
		/// </summary>
		public CExcelCell(double number) : this(number, EDataType.doubleNum) {}

		public CExcelCell(DateTime date) : this(date, EDataType.date) {}

		public CExcelCell(string text) : this(text, EDataType.text) {}
	}
}
