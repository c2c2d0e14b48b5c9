/*
 * Replaces the CFs on numeric columns of a dictionary's checked tables. The new values are
 * division factors that a Worker looks up through a separately configured ODBC entry. CanWork
 * gates the feature by driver name and by a configuration flag. Work loads the dictionary's CFs,
 * collects column items through FetchAllDecimalFixItems, and swaps the CF on each column that
 * received a factor. It saves only when at least one table matched. Each change is appended to a
 * text log and also passed to the item-changed callback as it happens.
 */
using System;
using System.Collections.Generic;
using System.Text;
using eXPorter2DataSources;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Configuration;
using eXPorter2Worker;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace eXPorter2WebApplication.ExtDecimalFix
{
    public class DecimalFix
    {
        /// <summary>
        /// cmd, dictName and dsnName are passed through unchanged to every dictionary and column
        /// helper call.
        /// </summary>
        ECmd cmd;
        string dictName;
        string dsnName;
        OnItemChangedDel onItemChangedDel;

        public DecimalFix(ECmd cmd, string dictName, string dsnName, OnItemChangedDel onItemChangedDel)
        {
            this.cmd = cmd;
            this.dictName = dictName;
            this.dsnName = dsnName;
            this.onItemChangedDel = onItemChangedDel;
        }

        /// <summary>
        /// Driver names that CanWork accepts; it compares them ignoring case.
        /// </summary>
        private static readonly List<string> fixDriverNames = new List<string>()
        {
            "AS400"
            , "AS400Dsn"
        };

        /// <summary>
        /// True only when driverName is non-null, DecimalFixEnable is set, and the name equals a
        /// listed entry ignoring case. For example "as400dsn" passes, while "AS400X" and null do
        /// not.
        /// </summary>
        public static bool CanWork(string driverName)
        {
            if (driverName != null
                && AppConfiguration.DecimalFixEnable)
            {
                foreach (string s in fixDriverNames)
                {
                    if (driverName.ToUpper() == s.ToUpper())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Goes over the checked tables only. It loads each table's columns and keeps the columns
        /// that the driver's AnyDB maps to EColumnType.Number. The Worker then fills a division
        /// factor on each kept item.
        /// </summary>
        private List<DecimalFixItem> FetchAllDecimalFixItems(dsViewDict.SysTablesViewsDataTable tablesViews, string driverName)
        {
            string ODBCEntryName = AppConfiguration.DecimalFixOdbcEntry;
            string schema = AppConfiguration.DecimalFixSchema;
            string user = AppConfiguration.DecimalFixOdbcUsername;
            string password = AppConfiguration.DecimalFixOdbcPassword;

            AnyDB anyDB = DriverManager.Instance.GetDriverByName(driverName).anyDB;
            ODBCItem DSNItem = CDBManager.GetDSNByName(ODBCEntryName, anyDB);
            List<DecimalFixItem> decimalFixItems = new List<DecimalFixItem>();
            foreach (dsViewDict.SysTablesViewsRow tablesViewsRow in tablesViews)
            {
                if (tablesViewsRow.ARTchecked)
                {
                    dsViewDict.SysColumnsDataTable columns = SelectColumnsCtrl.GetDataTable(cmd, dictName, dsnName, tablesViewsRow.ARTdescription);
                    if (columns != null)
                    {
                        foreach (dsViewDict.SysColumnsRow columnsRow in columns)
                        {
                            int type = columnsRow.type;
                            // A null length is passed on as null, so the type mapping runs without
                            // a length.
                            int? length = columnsRow.IslengthNull() == false ? (int?)columnsRow.length : null;

                            EColumnType colType = anyDB.GetColumnType(type, length);
                            if (colType == EColumnType.Number)
                            {
                                // A null owner is stored as an empty string in the item's schema.
                                decimalFixItems.Add(new DecimalFixItem(
                                    tablesViewsRow.owner ?? string.Empty
                                    , tablesViewsRow.name
                                    , columnsRow.name));
                            }
                        }
                    }
                }
            }

            // The Worker uses the configured schema and ODBC credentials. It sets divisionFactor
            // on the items in place, and items left with a null factor are skipped by Work.
            Worker worker = new Worker(anyDB, DSNItem, schema, user, password);
            worker.FillDivisionFactors(decimalFixItems);

            return decimalFixItems;
        }

        public delegate void OnItemChangedDel(string text);

        /// <summary>
        /// Returns null on success, with log holding one line per change or "No changes made.". Any
        /// exception is returned as a MyError, and log then stays null.
        /// </summary>
        public MyError Work(dsViewDict.SysTablesViewsDataTable tablesViews, string driverName, out string log)
        {
            log = null;

            try
            {
                // Called before any CF is removed or set. SaveAndCleanLocal at the end writes the
                // edits.
                DictionaryCFCtrl.GetDtCFsTemp(cmd, dictName);

                dsViewDict.SysTablesViewsRow[] tablesViewsRows = (dsViewDict.SysTablesViewsRow[])tablesViews.Select(string.Format("{0}=1"
                    , tablesViews.ARTcheckedColumn.ColumnName));

                List<DecimalFixItem> decimalFixItems = FetchAllDecimalFixItems(tablesViews, driverName);

                bool edit = false;
                StringBuilder sb = new StringBuilder();
                foreach (DecimalFixItem decimalFixItem in decimalFixItems)
                {
                    if (decimalFixItem.divisionFactor != null)
                    {
                        // Items whose schema and table name match no row are skipped. More than
                        // one matching row throws, which ends the whole run as a MyError.
                        dsViewDict.SysTablesViewsRow tableView = GetTableView(tablesViews, decimalFixItem);
                        if (tableView != null)
                        {
                            string tableDescription = tableView.ARTdescription;

                            // Existing CFs on the column are removed and the new factor is set. A
                            // removed CF that equals the added one means the column already had
                            // this factor, so it is reported neither as removed nor as created.
                            List<CFInfo> toRemoves = DictionaryCFDetailsCtrl.
                                RemoveCFs(0, tableDescription, decimalFixItem.columnName, null,
                                    cmd, dictName, dsnName);

                            CFInfo added = DictionaryCFDetailsCtrl.
                                SetCF(0, decimalFixItem.divisionFactor.Value, tableDescription, decimalFixItem.columnName, null,
                                    cmd, dictName, dsnName);

                            bool alreadyAdded = false;
                            if (toRemoves != null && toRemoves.Count > 0)
                            {
                                foreach (CFInfo toRemove in toRemoves)
                                {
                                    if (toRemove.Equals(added))
                                    {
                                        alreadyAdded = true;
                                        continue;
                                    }

                                    string iitext = string.Format("Removed CF {0}", toRemove.Print());
                                    sb.AppendLine(iitext);
                                    onItemChangedDel(iitext);
                                }
                            }

                            if (!alreadyAdded)
                            {
                                string iiitext = string.Format("Created CF {0}", added.Print());
                                sb.AppendLine(iiitext);
                                onItemChangedDel(iiitext);
                            }

                            // edit is set even when the only removed CF equalled the added one, so
                            // any matched column leads to a save.
                            edit = true;
                        }
                    }
                }

                if (edit)
                {
                    DictionaryCFCtrl.SaveAndCleanLocal(cmd, dictName);
                }

                log = sb.ToString();

                // With no logged change, the log and the callback both receive "No changes made.".
                if (log.Length == 0)
                {
                    log = "No changes made.";

                    onItemChangedDel(log);
                }

                return null;
            }
            catch (Exception ex)
            {
                return new MyError(ex);
            }
        }

        /// <summary>
        /// Finds the row by owner and table name, escaping both values for the quoted DataTable
        /// filter. No row gives null, one row gives that row, and more than one throws.
        /// </summary>
        private dsViewDict.SysTablesViewsRow GetTableView(dsViewDict.SysTablesViewsDataTable tablesViews,
            DecimalFixItem item)
        {
            dsViewDict.SysTablesViewsRow[] tablesViewsRows = (dsViewDict.SysTablesViewsRow[])tablesViews.Select(string.Format("{0}='{1}' AND {2}='{3}'"
                , tablesViews.ownerColumn.ColumnName
                , Common.EscapeValueForSqlQuotes(item.schema)
                , tablesViews.nameColumn.ColumnName
                , Common.EscapeValueForSqlQuotes(item.tableName)
                ));

            if (tablesViewsRows.Length == 1)
            {
                dsViewDict.SysTablesViewsRow tableView = tablesViewsRows[0];
                return tableView;
            }
            else if (tablesViewsRows.Length == 0)
            {
                return null;
            }
            else
            {
                throw new Exception("Multiple tables found.");
            }
        }
    }
}
