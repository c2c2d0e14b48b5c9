/*
 * Serializable holder for a sheet range's first and last column and row, counted as set only when
 * all four have values.
 */
using System;

namespace eXPorter2WebApplication.controls
{
  [Serializable]
  internal class CSheetSize
  {
    public int? firstCol = null;
    public int? firstRow = null;
    public int? lastCol = null;
    public int? lastRow = null;

    public bool IsSet()
    {
      return firstCol.HasValue && firstRow.HasValue && lastCol.HasValue && lastRow.HasValue;
    }
  }
}
