namespace eXPorter2OfficeServer.helpers
{
	/// <summary>
	/// stores a row and where it's supposed to be written (used during sheet protection writing) 
	/// </summary>
	class CExcelRow
	{
		public object[] arr;
		public int rowIndex;

		public CExcelRow(object[] arr, int rowIndex)
		{
			//make a copy of the row array, by force
			//because as of 18/July/2014 we've found that in certain conditions we may receive reference to the same object array modified after exhausting the query. Since eXPorter.ExportToWorkbookResults_AutoDetermineSheets stores references to these objects, we need to make sure the row buffer isn't modified afterwards.
			this.arr = new object[arr.Length];
			// Shallow copy: the array is new, but reference-type elements are shared with the
			// caller. A null arr throws on arr.Length.
			System.Array.Copy(arr, this.arr, arr.Length);

			// Stored as given, with no range check.
			this.rowIndex = rowIndex;
		}
	}
}
