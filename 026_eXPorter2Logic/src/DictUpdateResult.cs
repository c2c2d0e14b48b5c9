/*
 * Collects, for a dictionary update, the reports and variables that still depend on dictionary
 * columns, so the caller can print them or try to restore them. A DictUpdateResult holds either a
 * plain message or a list of DictUpdateItem entries built from dependency rows, and Messages shows
 * the items in preference to the message. Repair walks the items in order and stops at the first
 * one that returns an IRepairResult. That result names a missing table, a missing column, or an
 * ambiguous match, while null means every item was restored. Each item's Repair re-selects its
 * table and column in the dictionary tables and adds " (n)" to descriptions until they are unique
 * among the selected rows.
 */
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Utils;
using System.Collections.Generic;
using System.Text;

namespace eXPorter2Logic
{
    public class DictUpdateResult
    {
        /// <summary>
        /// This is optional text. When it is set, HasDependencies is true even with no items, but
        /// Messages shows it only while the item list is empty.
        /// </summary>
        private string message;

        public bool success { get; private set; }
        public bool demoDictDSNChanged { get; private set; }

        private List<DictUpdateItem> updateItems = new List<DictUpdateItem>();

        /// <summary>
        /// A new result starts out as a failure with no DSN change, so only the factory methods
        /// produce a success.
        /// </summary>
        public DictUpdateResult()
        {
            this.success = false;
            this.demoDictDSNChanged = false;
        }

        public DictUpdateResult(string message)
            : this()
        {
            this.message = message;
        }

        /// <summary>
        /// The object initializer can set success because the private setters are reachable inside
        /// the class.
        /// </summary>
        public static DictUpdateResult CreateForSuccess()
        {
            return new DictUpdateResult() { success = true };
        }

        public static DictUpdateResult CreateForDemoDictDSNChanged()
        {
            return new DictUpdateResult() { success = true, demoDictDSNChanged = true };
        }

        /// <summary>
        /// Returns true when there is anything to report: either the message or at least one
        /// dependency item.
        /// </summary>
        public bool HasDependencies()
        {
            return message != null || updateItems.Count > 0;
        }

        /// <summary>
        /// Adds one report item per row, in table order, through the single-row overload.
        /// </summary>
        public void AddDependency(dsDependency.DEP_DictColumn_ReportDataTable dtDepReport)
        {
            foreach (dsDependency.DEP_DictColumn_ReportRow drDepReport in dtDepReport)
            {
                AddDependency(drDepReport);
            }
        }

        public void AddDependency(dsDependency.DEP_DictColumn_ReportRow drDepReport)
        {
            updateItems.Add(new DictUpdateItem_Report(drDepReport));
        }

        public void AddDependency(dsDependency.DEP_DictColumn_VariableDataTable dtDepVariable)
        {
            foreach (dsDependency.DEP_DictColumn_VariableRow drDepVariable in dtDepVariable)
            {
                AddDependency(drDepVariable);
            }
        }

        public void AddDependency(dsDependency.DEP_DictColumn_VariableRow drDepVariable)
        {
            updateItems.Add(new DictUpdateItem_Variable(drDepVariable));
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes the caller makes to it alter this
        /// result.
        /// </summary>
        public List<DictUpdateItem> GetUpdateItems()
        {
            return updateItems;
        }

        public List<string> Messages
        {
            get 
            {
                List<string> result = new List<string>(updateItems.Count);
                // Items take precedence. When any exist, the message is left out of the output
                // entirely.
                if (updateItems.Count > 0)
                {
                    foreach (DictUpdateItem item in updateItems)
                    {
                        result.Add(item.Print());
                    }
                }
                else if (message != null)
                {
                    result.Add(message);
                }
                return result;
            }
        }

        /// <summary>
        /// Joins the messages with "; ". For example, ["A", "B"] builds "A; B; " and the trailing
        /// delimiter is then removed to give "A; B". Returns null when there are no messages.
        /// </summary>
        public string PrintErrorMsg()
        {
            List<string> messages = this.Messages;
            if (messages.Count > 0)
            {
                StringBuilder errorMessage = new StringBuilder();
                string delim = "; ";
                foreach (string message in messages)
                {
                    errorMessage.Append(message);
                    errorMessage.Append(delim);
                }
                // At least one message was appended, so the buffer is always longer than the
                // delimiter being removed.
                errorMessage.Remove(errorMessage.Length - delim.Length, delim.Length);
                return errorMessage.ToString();
            }
            return null;
        }

        /// <summary>
        /// Items that ran before a failing one have already changed dtTablesViews and the column
        /// tables, and those changes are not undone.
        /// </summary>
        public IRepairResult Repair(dsViewDict.SysTablesViewsDataTable dtTablesViews, DictColumnsContainer dictColumnsContainer)
        {
            foreach (DictUpdateItem item in updateItems)
            {
                IRepairResult repairResult = item.Repair(dtTablesViews, dictColumnsContainer);
                if (repairResult != null)
                {
                    return repairResult;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Returned when the table is found but has no column row with the dependent column's name.
    /// </summary>
    public class RepairResult_ColumnDeleted : IRepairResult
    {
        private string tableSchema;
        private string tableName;
        private string columnName;

        public RepairResult_ColumnDeleted(string tableSchema, string tableName, string columnName)
        {
            this.tableSchema = tableSchema;
            this.tableName = tableName;
            this.columnName = columnName;
        }

        public string Print()
        {
            return string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "CulumnRemovedFromDatabase"), tableSchema, tableName, columnName);
        }
    }

    /// <summary>
    /// Returned when no table or view row matches the dependency's name and owner.
    /// </summary>
    public class RepairResult_TableDeleted : IRepairResult
    {
        private string tableSchema;
        private string tableName;

        public RepairResult_TableDeleted(string tableSchema, string tableName)
        {
            this.tableSchema = tableSchema;
            this.tableName = tableName;
        }

        public string Print()
        {
            return string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "TableRemovedFromDatabase"), tableSchema, tableName);
        }
    }

    /// <summary>
    /// Returned when the name lookup matches more than one table row or column row.
    /// </summary>
    public class RepairResult_InternalError : IRepairResult
    {
        public string Print()
        {
            return ResourceHelper.GetGlobalResourceString("DictUpdateResult", "InternalError");
        }
    }


    /// <summary>
    /// Represents one dictionary column that something still uses. Subclasses supply the column's
    /// location and the printed text, and Repair works out whether the column can be selected
    /// again.
    /// </summary>
    public abstract class DictUpdateItem
    {
        public abstract string Print();

        public abstract void GetColumnDetails(out string tableName, out string tableSchema, out string columnName);

        public IRepairResult Repair(dsViewDict.SysTablesViewsDataTable dtTablesViews, DictColumnsContainer dictColumnsContainer)
        {
            string tableName;
            string tableSchema;
            string columnName;

            GetColumnDetails(out tableName, out tableSchema, out columnName);
            // The columns are fetched before the table check because they are needed both to clear
            // selections and to find the dependent column.
            dsViewDict.SysColumnsDataTable dtColumns = dictColumnsContainer.Get(tableSchema, tableName);

            // Looks up the table by name and owner, with each value escaped for single quotes so
            // the filter expression stays valid.
            dsViewDict.SysTablesViewsRow[] selectedTableRows = (dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(
                string.Format("{0}='{1}' AND {2}='{3}'",
                  dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableName),
                  dtTablesViews.ownerColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableSchema)
                ));
            if (selectedTableRows.Length == 1)
            {
                // Only the first item to reach a table clears that table's column selections.
                // Later items for the same table find ARTchecked already set and keep the columns
                // selected so far.
                if (!selectedTableRows[0].ARTchecked)
                {
                    selectedTableRows[0].ARTchecked = true;
                    foreach (dsViewDict.SysColumnsRow drColumn in dtColumns)
                    {
                        drColumn.selected = false;
                    }
                    string oldTableDescription = selectedTableRows[0].ARTdescription;
                    int count = 0;
                    // While more than one checked table shares this description, a counter is
                    // appended to the original text. For example, "Sales" becomes "Sales (1)",
                    // then "Sales (2)", until no other checked row has it. The test is "> 1"
                    // because this row always matches itself.
                    while (dtTablesViews.Select(
                        string.Format("{0}='{1}' AND {2}=1",
                          dtTablesViews.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(selectedTableRows[0].ARTdescription),
                          dtTablesViews.ARTcheckedColumn.ColumnName)).Length > 1)
                    {
                        selectedTableRows[0].ARTdescription = string.Format("{0} ({1})", oldTableDescription, ++count);
                    }
                }
            }
            else if (selectedTableRows.Length == 0)
            {
                return new RepairResult_TableDeleted(tableSchema, tableName);
            }
            else
            {
                return new RepairResult_InternalError();
            }

            // Looks up the column by name only within this table's columns, escaped the same way
            // as the table lookup.
            dsViewDict.SysColumnsRow[] selectedColumnRows = (dsViewDict.SysColumnsRow[])dtColumns.Select(
                string.Format("{0}='{1}'", dtColumns.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(columnName))
                );
            if (selectedColumnRows.Length == 1)
            {
                selectedColumnRows[0].selected = true;
                string oldColumnDescription = selectedColumnRows[0].ARTdescription;
                int count = 0;
                // Uses the same suffix loop as for tables, this time counted among the selected
                // columns.
                while (dtColumns.Select(
                        string.Format("{0}='{1}' AND {2}=1",
                          dtColumns.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(selectedColumnRows[0].ARTdescription),
                          dtColumns.selectedColumn.ColumnName)).Length > 1)
                {
                    selectedColumnRows[0].ARTdescription = string.Format("{0} ({1})", oldColumnDescription, ++count);
                }
                return null; //means repairing successful
            }
            else if (selectedColumnRows.Length == 0)
            {
                return new RepairResult_ColumnDeleted(tableSchema, tableName, columnName);
            }
            else
            {
                return new RepairResult_InternalError();
            }
        }
    }

    /// <summary>
    /// A dependency from a report, which is either an EP or a view, on a dictionary column.
    /// </summary>
    internal class DictUpdateItem_Report : DictUpdateItem
    {
        private dsDependency.DEP_DictColumn_ReportRow drDepReport;

        public DictUpdateItem_Report(dsDependency.DEP_DictColumn_ReportRow drDepReport)
        {
            this.drDepReport = drDepReport;
        }

        public override void GetColumnDetails(out string tableName, out string tableSchema, out string columnName)
        {
            tableName = drDepReport.TableName;
            tableSchema = drDepReport.TableSchema;
            columnName = drDepReport.DictColumnName;
        }

        public override string Print()
        {
            StringBuilder message = new StringBuilder();
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "DictionaryColumn"), drDepReport.TableSchema, drDepReport.TableName, drDepReport.DictColumnName));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "DictionaryTableDescription"), drDepReport.TableDesc));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "DictionaryColumnDescription"), drDepReport.DictColumnDesc));

            string typeStr;
            // A non-null EPName marks the report as an EP; otherwise it is treated as a view.
            // typeStr carries "EP" or "View" into the later resource strings.
            if (!drDepReport.IsEPNameNull())
            {
                message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "ColumnUsedByEp"), drDepReport.EPName));
                typeStr = "EP";
            }
            else
            {
                message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "ColumnUsedByView"), drDepReport.ViewName));
                typeStr = "View";
            }
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "TableDescription"), typeStr, drDepReport.TableDesc));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "ColumnDescription"), typeStr, drDepReport.ReportColumnDesc));

            // Owner, creator, modifier and modification date are printed only when present. The
            // creation date is always printed.
            if (!drDepReport.IsEPOwnerNull())
            {
                message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "EpOwner"), drDepReport.EPOwner));
            }
            if (!drDepReport.IsCreatorNameNull())
            {
                message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "Creator"), typeStr, drDepReport.CreatorName));
            }
            // Formatting with invariant info keeps "/" as the separator whatever the current
            // culture is.
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "CreationDate"), 
                typeStr, drDepReport.DateCreated.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo)));
            if (!drDepReport.IsModificatorNameNull())
            {
                message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "Modificator"), typeStr, drDepReport.ModificatorName));
            }
            if (!drDepReport.IsDateModifiedNull())
            {
                message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "ModificationDate"), typeStr, drDepReport.DateModified.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo)));
            }

            return message.ToString();
        }
    }

    /// <summary>
    /// A dependency from a variable on a dictionary column. All of its fields are printed without
    /// null checks.
    /// </summary>
    internal class DictUpdateItem_Variable : DictUpdateItem
    {
        private dsDependency.DEP_DictColumn_VariableRow drDepVariable;

        public DictUpdateItem_Variable(dsDependency.DEP_DictColumn_VariableRow drDepVariable)
        {
            this.drDepVariable = drDepVariable;
        }

        public override void GetColumnDetails(out string tableName, out string tableSchema, out string columnName)
        {
            tableName = drDepVariable.TableName;
            tableSchema = drDepVariable.TableSchema;
            columnName = drDepVariable.DictColumnName;
        }

        public override string Print()
        {
            StringBuilder message = new StringBuilder();
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "CannotRemoveDictColumn"), drDepVariable.TableSchema, drDepVariable.TableName, drDepVariable.DictColumnName));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "DictionaryTableDescription"), drDepVariable.TableDesc));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "DictionaryColumnDescription"), drDepVariable.DictColumnDesc));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "ColumnUsedByVariable"), drDepVariable.VariableName, drDepVariable.VariableDesc));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "VariableOwner"), drDepVariable.OwnerName));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "VariableCreator"), drDepVariable.CreatorName));
            message.Append(string.Format(ResourceHelper.GetGlobalResourceString("DictUpdateResult", "VariableCreationDate"), 
                drDepVariable.DateCreated.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo)));

            return message.ToString();
        }
    }
}
