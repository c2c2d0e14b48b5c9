namespace eXPorter2OfficeServer.helpers
{
    class RowLocation
    {
        public int rowIndex;
        public string sheetName;

        public RowLocation(int rowIndex, string sheetName)
        {
            this.rowIndex = rowIndex;
            this.sheetName = sheetName;
        }
    }
}
