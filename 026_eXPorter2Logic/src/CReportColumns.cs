/*
 * Keeps a working set of report column rows, from many report items, in one typed table and
 * answers lookups on it. Rows belong to an item through their TableDescription value. Computed
 * fields are rows with the computed flag set and the shared computed-field item name. Each lookup
 * builds a DataTable.Select filter expression from escaped values and returns the matching rows.
 * Most operations exist both as an instance method on the held table and as a static or
 * table-taking overload, so callers can run the same logic on a table of their own.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic.sql;

namespace eXPorter2Logic
{
    /// <summary>
    /// This class is supposed to be a fast access buffer for the report item/columns. 
    /// This should only contain the columns related to the report item 'Report'.
    /// </summary>
    public class CReportColumns
    {
        /// <summary>
        /// The one table all instance methods read and change. It is public so callers can hand it
        /// to the static overloads or fill it directly.
        /// </summary>
        public dsViewReport.ViewReportItemColumnDataTable dtAllColumns;

        public CReportColumns()
        {
            // Starts empty; rows arrive through the copy, load and computed-field methods.
            dtAllColumns = new dsViewReport.ViewReportItemColumnDataTable();
        }
        /// <summary>
        /// True when at least one row in the given table has this TableDescription; passing a null
        /// row filter makes the item equality the whole expression.
        /// </summary>
        public static Boolean ContainsItem(String itemDescription, dsViewReport.ViewReportItemColumnDataTable dtColumns)
        {
            String filter = GetFilter(itemDescription, null, dtColumns);
            return dtColumns.Select(filter).Length > 0;
        }

        public Boolean ContainsItem(String itemDescription)
        {
            return ContainsItem(itemDescription, dtAllColumns);
        }

        /// <summary>
        /// Builds the Select expression shared by the item lookups. For item "Orders" and row
        /// filter "X=1" the result is "&lt;TableDescription column&gt;='Orders' AND X=1". With a
        /// null or empty row filter the AND part is left off.
        /// </summary>
        private static string GetFilter(string itemDescription, string rowFilter, dsViewReport.ViewReportItemColumnDataTable dtColumns)
        {
            // Quotes in the description are escaped so a value containing an apostrophe stays
            // inside the string literal instead of breaking the expression.
            String filter = string.Format("{0}='{1}'", dtColumns.TableDescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(itemDescription));
            if (!string.IsNullOrEmpty(rowFilter))
            {
                // The row filter is appended as is, so callers must pass an already valid and
                // escaped expression.
                filter = string.Format("{0} AND {1}", filter, rowFilter);
            }
            return filter;
        }
        private String GetFilter(String itemDescription, String rowFilter)
        {
            return GetFilter(itemDescription, rowFilter, dtAllColumns);
        }

        /// <summary>
        /// Returns every row of the item that also meets the optional extra filter, as an empty
        /// array when none match.
        /// </summary>
        public static dsViewReport.ViewReportItemColumnRow[] GetColumns(String itemDescription, String rowFilter, dsViewReport.ViewReportItemColumnDataTable dtColumns)
        {
            String filter = GetFilter(itemDescription, rowFilter, dtColumns);
            return (dsViewReport.ViewReportItemColumnRow[])dtColumns.Select(filter);
        }

        public dsViewReport.ViewReportItemColumnRow[] GetColumns(String itemDescription, String rowFilter)
        {
            return GetColumns(itemDescription, rowFilter, dtAllColumns);
        }

        public static dsViewReport.ViewReportItemColumnRow GetColumn(String itemDescription, String columnDescription, dsViewReport.ViewReportItemColumnDataTable dtColumns)
        {
            // The column description goes in as the extra row filter, so a match needs both the
            // item and the column description to agree.
            String filter = GetFilter(itemDescription, string.Format("{0}='{1}'", dtColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(columnDescription)), dtColumns);
            dsViewReport.ViewReportItemColumnRow[] rows = (dsViewReport.ViewReportItemColumnRow[])dtColumns.Select(filter);
            // Exactly one match is the expected case. Two or more rows with the same item and
            // description throw, and no match returns null.
            if (rows.Length == 1)
            {
                return rows[0];
            }
            else if (rows.Length > 1)
            {
                throw new Exception("CReportColumns.GetColumn: query returned multiple rows.");
            }
            else
            {
                return null;
            }
        }

        public dsViewReport.ViewReportItemColumnRow GetColumn(String itemDescription, String columnDescription)
        {
            return GetColumn(itemDescription, columnDescription, dtAllColumns);
        }

        /// <summary>
        /// Deletes every row of the item; an unknown item leaves the table unchanged.
        /// </summary>
        public void RemoveItem(String itemDescription)
        {
            // Select returns a separate array, so removing rows from the table inside the loop
            // doesn't change what is being enumerated.
            dsViewReport.ViewReportItemColumnRow[] columns = GetColumns(itemDescription, null);
            foreach (dsViewReport.ViewReportItemColumnRow dr in columns)
            {
                // Rows.Remove takes the row out of the table instead of only marking it deleted.
                dtAllColumns.Rows.Remove(dr);
            }
        }

        /// <summary>
        /// Moves all rows of the old item under the new name. If the new name is already in use,
        /// both sets of rows end up under one item and can no longer be told apart.
        /// </summary>
        public void RenameItem(String oldItemDescription, String newItemDescription)
        {
            dsViewReport.ViewReportItemColumnRow[] columns = GetColumns(oldItemDescription, null);
            foreach (dsViewReport.ViewReportItemColumnRow dr in columns)
            {
                dr.TableDescription = newItemDescription;
            }
        }

        /// <summary>
        /// Used to copy all columns from the 'ItemColumns' dataset to this instance.
        /// It clones each row and add to 'this.dtAllColumns' and copies the item description export.
        /// It appends everything to the other columns, i.e. it does not remove other columns.
        /// </summary>
        /// <param name="itemDescription">Description of the ReportItem</param>
        /// <param name="drSource">Row to clone from</param>
        public dsViewReport.ViewReportItemColumnRow CopyColumnFrom(String itemDescription, dsViewReport.ViewReportItemColumnRow drSource)
        {
            return CopyColumnFrom(this.dtAllColumns, itemDescription, drSource);
        }

        /// <summary>
        /// Builds a new row in the given table from the source row, copying each field one by one.
        /// Reading a null column through its typed property throws, so each nullable column is
        /// copied only after its Is...Null check and otherwise stays null in the copy.
        /// </summary>
        public dsViewReport.ViewReportItemColumnRow CopyColumnFrom(dsViewReport.ViewReportItemColumnDataTable dtAllColumns, String itemDescription, dsViewReport.ViewReportItemColumnRow drSource)
        {
            dsViewReport.ViewReportItemColumnRow drColumn = dtAllColumns.NewViewReportItemColumnRow();
            drColumn.ColumnType = drSource.ColumnType;
            if (!drSource.IsDataTypeNull())
            {
                drColumn.DataType = drSource.DataType;
            }
            drColumn.Description = drSource.Description;
            drColumn.Exclude = drSource.Exclude;
            if (!drSource.IsGroupByOrderNull())
            {
                drColumn.GroupByOrder = drSource.GroupByOrder;
            }
            if (!drSource.IsGroupFunctionNull())
            {
                drColumn.GroupFunction = drSource.GroupFunction;
            }
            drColumn.IDColumn = drSource.IDColumn;
            drColumn.IsSelected = drSource.IsSelected;
            if (!drSource.IsMaxLengthNull())
            {
                drColumn.MaxLength = drSource.MaxLength;
            }
            drColumn.Name = drSource.Name;
            drColumn.Sequence = drSource.Sequence;
            drColumn.OutputSequence = drSource.OutputSequence;
            if (!drSource.IsSortDirectionNull())
            {
                drColumn.SortDirection = drSource.SortDirection;
            }
            if (!drSource.IsSortNumNull())
            {
                drColumn.SortNum = drSource.SortNum;
            }
            if (!drSource.IsSubtotalFunctionNull())
            {
                drColumn.SubtotalFunction = drSource.SubtotalFunction;
            }
            // A source row without an item name is treated as a computed field and filed under the
            // computed-field item. Every other row is filed under the itemDescription argument,
            // not the source's own TableDescription.
            if (drSource.IsTableDescriptionNull())
            {
                drColumn.TableDescription = SqlComputedField.computedFieldReportItemName;
            }
            else
            {
                drColumn.TableDescription = itemDescription;
            }
            drColumn.IsComputedField = drSource.IsComputedField;
            if (!drSource.IsIDViewReportColumnNull())
            {
                drColumn.IDViewReportColumn = drSource.IDViewReportColumn;
            }
            if (!drSource.IsIDReportColumnNull())
            {
                drColumn.IDReportColumn = drSource.IDReportColumn;
            }
            if (!drSource.IsFormulaNull())
            {
                drColumn.Formula = drSource.Formula;
            }
            if (!drSource.IsReplaceNullNull())
            {
                drColumn.ReplaceNull = drSource.ReplaceNull;
            }
            if (!drSource.IsForceDataTypeNull())
            {
                drColumn.ForceDataType = drSource.ForceDataType;
            }
            // The row is added before it is returned, so the caller gets a row already attached to
            // the table.
            dtAllColumns.AddViewReportItemColumnRow(drColumn);
            return drColumn;
        }

        /// <summary>
        /// Appends copies of all source rows under the item; rows already in the target, even for
        /// the same item, are kept.
        /// </summary>
        public void CopyColumnsFrom(dsViewReport.ViewReportItemColumnDataTable dtAllColumns, String itemDescription, dsViewReport.ViewReportItemColumnDataTable dtItemColumns)
        {
            foreach (dsViewReport.ViewReportItemColumnRow drSource in dtItemColumns)
            {
                this.CopyColumnFrom(dtAllColumns, itemDescription, drSource);
            }
        }

        /// <summary>
        /// Replaces the item's columns in this instance's table. The earlier rows are removed
        /// first, so loading the same item twice leaves one set of columns, not two.
        /// </summary>
        public void CopyColumnsFrom(String itemDescription, dsViewReport.ViewReportItemColumnDataTable dtItemColumns)
        {
            this.RemoveItem(itemDescription);
            foreach (dsViewReport.ViewReportItemColumnRow drSource in dtItemColumns)
            {
                this.CopyColumnFrom(itemDescription, drSource);
            }
        }

        /// <summary>
        /// Returns the number of columns selected as output among all the columns
        /// </summary>
        public Int32 GetOutputColumnsCount()
        {
            return GetOutputColumnsCount(this.dtAllColumns);
        }

        /// <summary>
        /// Only rows whose selected flag is 1 are counted.
        /// </summary>
        public static int GetOutputColumnsCount(dsViewReport.ViewReportItemColumnDataTable dtAllColumns)
        {
            return dtAllColumns.Select(
                String.Format("{0}=1", dtAllColumns.IsSelectedColumn.ColumnName, dtAllColumns.ExcludeColumn.ColumnName)).Length;
        }

        /// <summary>
        /// The existence check looks in this instance's table, while the new row goes into the
        /// table passed in. When a computed field with this name is already there, nothing is
        /// added.
        /// </summary>
        public void CreateComputedField(string name, string description, EColumnType columnType, bool replaceNull, bool forceDataType, dsViewReport.ViewReportItemColumnDataTable dtAllColumns)
        {
            if (GetComputedField(name) == null)
            {
                // An empty description falls back to the name; a null description throws at the
                // Length check.
                if (description.Length == 0)
                {
                    description = name;
                }
                dsViewReport.ViewReportItemColumnRow drColumn = dtAllColumns.NewViewReportItemColumnRow();
                drColumn.ColumnType = (Byte)columnType;
                drColumn.Description = description;
                drColumn.Exclude = false;
                drColumn.IsComputedField = true;
                drColumn.IsSelected = false;
                drColumn.Name = name;
                // Placed after the selected columns: with 4 selected rows in the table the new
                // field gets output sequence 4. It starts unselected, and Sequence is set to
                // Int32.MaxValue so it orders after the regular columns.
                drColumn.OutputSequence = GetOutputColumnsCount(dtAllColumns);
                drColumn.Sequence = Int32.MaxValue;
                drColumn.TableDescription = SqlComputedField.computedFieldReportItemName;
                drColumn.ReplaceNull = replaceNull;
                drColumn.ForceDataType = forceDataType;
                dtAllColumns.AddViewReportItemColumnRow(drColumn);
            }
        }
        /// <summary>
        /// Finds the computed field by name and changes its type, description and the two flags.
        /// The name itself is never changed, and an unknown name does nothing.
        /// </summary>
        public void UpdateComputedField(string name, string description, EColumnType columnType, bool replaceNull, bool forceDataType)
        {
            dsViewReport.ViewReportItemColumnRow drColumn = this.GetComputedField(name);
            if (drColumn != null)
            {
                if (description.Length == 0)
                {
                    description = name;
                }
                drColumn.ColumnType = (Byte)columnType;
                drColumn.Description = description;
                drColumn.ReplaceNull = replaceNull;
                drColumn.ForceDataType = forceDataType;
            }
        }
        /// <summary>
        /// Searches the given table for a computed field with this name. It is removed only when
        /// exactly one row matches; zero or several matches leave the table unchanged.
        /// </summary>
        public void RemoveComputedField(string name, dsViewReport.ViewReportItemColumnDataTable dtAllColumns)
        {
            dsViewReport.ViewReportItemColumnRow[] foundRows = (dsViewReport.ViewReportItemColumnRow[])dtAllColumns.Select(string.Format("{0}='{1}' AND {2}=1", dtAllColumns.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(name), dtAllColumns.IsComputedFieldColumn.ColumnName));
            if (foundRows.Length == 1)
            {
                dtAllColumns.Rows.Remove(foundRows[0]);
            }
        }

        /// <summary>
        /// Descriptions are not forced to be unique, so when several computed fields share one, the
        /// first row returned by Select is used.
        /// </summary>
        public dsViewReport.ViewReportItemColumnRow GetComputedFieldByDesc(String desc)
        {
            dsViewReport.ViewReportItemColumnRow[] foundRows = (dsViewReport.ViewReportItemColumnRow[])dtAllColumns.Select(string.Format("{0}='{1}' AND {2}=1", dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(desc), dtAllColumns.IsComputedFieldColumn.ColumnName));
            if (foundRows.Length > 0)
            {
                return foundRows[0];
            }
            else
            {
                return null;
            }
        }

        public dsViewReport.ViewReportItemColumnRow GetComputedFieldById(Int32 idComputedField)
        {
            // The id is formatted into the expression as a bare number and compared against
            // IDColumn; only rows marked as computed fields can match.
            dsViewReport.ViewReportItemColumnRow[] foundRows = (dsViewReport.ViewReportItemColumnRow[])dtAllColumns.Select(string.Format("{0}={1} AND {2}=1", dtAllColumns.IDColumnColumn.ColumnName, idComputedField, dtAllColumns.IsComputedFieldColumn.ColumnName));
            if (foundRows.Length > 0)
            {
                return foundRows[0];
            }
            else
            {
                return null;
            }
        }

        public dsViewReport.ViewReportItemColumnRow GetComputedField(String cfName)
        {
            return GetComputedField(cfName, dtAllColumns);
        }

        /// <summary>
        /// Name lookup restricted to computed fields; null when none, the first match when several.
        /// </summary>
        public static dsViewReport.ViewReportItemColumnRow GetComputedField(String cfName, dsViewReport.ViewReportItemColumnDataTable dtAllColumns)
        {
            dsViewReport.ViewReportItemColumnRow[] foundRows = (dsViewReport.ViewReportItemColumnRow[])dtAllColumns.Select(string.Format("{0}='{1}' AND {2}=1", dtAllColumns.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(cfName), dtAllColumns.IsComputedFieldColumn.ColumnName));
            if (foundRows.Length > 0)
            {
                return foundRows[0];
            }
            else
            {
                return null;
            }
        }

        public dsViewReport.ViewReportItemColumnRow[] GetComputedFields()
        {
            return GetComputedFields(false);
        }

        /// <summary>
        /// With doSort the rows come back ordered by name ascending; without it they follow the
        /// table's own order.
        /// </summary>
        public dsViewReport.ViewReportItemColumnRow[] GetComputedFields(Boolean doSort)
        {
            String filter = string.Format("{0}=1", this.dtAllColumns.IsComputedFieldColumn.ColumnName);
            if (doSort)
            {
                String sortBy = this.dtAllColumns.NameColumn.ColumnName;
                return (dsViewReport.ViewReportItemColumnRow[])this.dtAllColumns.Select(filter, sortBy);
            }
            else
            {
                return (dsViewReport.ViewReportItemColumnRow[])this.dtAllColumns.Select(filter);
            }
        }

        public Boolean AreThereAnyComputedFields()
        {
            return this.dtAllColumns.Select(string.Format("{0}=1", this.dtAllColumns.IsComputedFieldColumn.ColumnName)).Length > 0;
        }

        /// <summary>
        /// Loads one report table's columns from the database and replaces that item's rows in the
        /// shared CReportColumnsManager.reportColumns instance, not in an instance of the caller's
        /// choosing.
        /// </summary>
        public static void LoadColumnsOfReportTable(Int32 idReportTable, String reportItemDesc)
        {
            dsViewReport.ViewReportItemColumnDataTable dt = CManagerReportItemColumns.LoadReportTableColumns(idReportTable);
            CReportColumnsManager.reportColumns.CopyColumnsFrom(reportItemDesc, dt);
        }
        /// <summary>
        /// Loads the same columns but appends them into the given table, without first removing the
        /// item's existing rows there.
        /// </summary>
        public static void LoadColumnsOfReportTable(dsViewReport.ViewReportItemColumnDataTable dtAllColumns, Int32 idReportTable, String reportItemDesc)
        {
            dsViewReport.ViewReportItemColumnDataTable dt = CManagerReportItemColumns.LoadReportTableColumns(idReportTable);
            CReportColumnsManager.reportColumns.CopyColumnsFrom(dtAllColumns, reportItemDesc, dt);
        }
    }
}
