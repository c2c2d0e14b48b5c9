/*
 * Collects the database columns and tables found missing during an import and turns them into one
 * warning text. Callers first record names through AddMissingColumn and AddMissingTable, each of
 * which drops an entry already present. They then call GetMissingObjectsMessage, which removes
 * columns whose table is itself missing and builds the text, or returns null when nothing is
 * missing. The two helper classes hold the names, compare them through Common.StringsEqualCI and
 * print them in brackets. A separate error field carries a critical failure wrapped in MyError
 * when the object is built from an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2DataSources;
using System.Data.SqlClient;
using eXPorter2DataSets;

namespace eXPorter2Logic.exportImport
{
    public class CDictImportResult
    {
        public MyError error = null; // errore critico che ha impedito il completamento dell'importazione
        private List<CDictImportMissingColumn> missingColumns = new List<CDictImportMissingColumn>(); // elenco colonne mancanti (queste colonne verranno omesse dal dizionario, se importato)
        private List<CDictImportMissingTable> missingTables = new List<CDictImportMissingTable>(); // elenco tavelle mancanti di cui fanno parte le colonne mancanti (queste tabelle verranno omesse dal dizionario, se importato)
        

        public CDictImportResult() { }
        public CDictImportResult(Exception ex)
        {
            error = new MyError(ex);
        }
        
        /// <summary>
        /// Changes missingColumns, so a column is reported either on its own or only through its
        /// missing table, never both. A second call gives the same text, because the columns to
        /// remove are already gone.
        /// </summary>
        public string GetMissingObjectsMessage(bool isDictImport) // toglie dall'elenco delle colonne mancanti quelle che appartengono a una tabella mancante; poi scrive il messaggio di avvertimento
        {
            for (int i = 0; i < missingTables.Count; i++)
            {
                CDictImportMissingTable missingTable = missingTables[i];
                for (int j = 0; j < missingColumns.Count; j++)
                {
                    CDictImportMissingColumn missingColumn = missingColumns[j];
                    if (missingColumn.IsInTable(missingTable.tableSchema, missingTable.tableName)) // caso in cui colonna appartiene a tabella mancante: tolgo la colonna
                    {
                        // Decrementing j after RemoveAt makes the next pass look at the item that
                        // moved into slot j. Example: columns [T.a, T.b] with table T missing:
                        // removing T.a at j=0 moves T.b to slot 0, and j-- brings j back to 0, so
                        // T.b is removed as well instead of being skipped.
                        missingColumns.RemoveAt(j);
                        j--;
                    }
                }
            }

            if(missingColumns.Count > 0 || missingTables.Count > 0)
            {
                StringBuilder mess = new StringBuilder();
                mess.AppendLine("Warning!");
                mess.AppendLine("Dictionary import was partial.");

                if (missingColumns.Count > 0)
                {
                    mess.AppendLine("The following columns have not been found in the database. They will not appear in the dictionary.");
                    foreach(CDictImportMissingColumn col in missingColumns)
                    {
                        mess.AppendLine(col.Print());
                    }
                }

                if (missingTables.Count > 0)
                {
                    mess.AppendLine("The following tables have not been found in the database. They will not appear in the dictionary.");
                    foreach (CDictImportMissingTable tab in missingTables)
                    {
                        mess.AppendLine(tab.Print());
                    }
                }

                // The closing sentence is added only when isDictImport is false; for a dictionary
                // import the text ends after the lists.
                if(!isDictImport)
                    mess.AppendLine("These columns/tables are however not used by any of the imported reports, so their absence is acceptable.");

                return mess.ToString();
            }

            return null; // null indica non ci sono errori da restituire
        }

        public void AddMissingColumn(string tableSchema, string tableName, string columnName)
        {
            // A linear scan with IsEqual on schema, table and column keeps one entry per column,
            // so reporting the same column twice has no effect.
            foreach (CDictImportMissingColumn col in missingColumns)
                if (col.IsEqual(tableSchema, tableName, columnName))
                    return;
                
            missingColumns.Add(new CDictImportMissingColumn(tableSchema, tableName, columnName));
        }

        public void AddMissingTable(string tableSchema, string tableName)
        {
            // Same duplicate rule as for columns, matching on schema and table only.
            foreach (CDictImportMissingTable tab in missingTables)
                if (tab.IsEqual(tableSchema, tableName))
                    return;

            missingTables.Add(new CDictImportMissingTable(tableSchema, tableName));
        }
    }

    class CDictImportMissingColumn
    {
        public string tableSchema;
        public string tableName;
        public string columnName;

        public CDictImportMissingColumn(string tableSchema, string tableName, string columnName)
        {
            this.tableSchema = tableSchema;
            this.tableName = tableName;
            this.columnName = columnName;
        }

        public bool IsEqual(string tableSchema, string tableName, string columnName)
        {
            return Common.StringsEqualCI(this.tableSchema, tableSchema) && Common.StringsEqualCI(this.tableName, tableName) && Common.StringsEqualCI(this.columnName, columnName);
        }

        /// <summary>
        /// Used by GetMissingObjectsMessage to match a column against a missing table, so the
        /// column name plays no part here.
        /// </summary>
        public bool IsInTable(string tableSchema, string tableName)
        {
            return Common.StringsEqualCI(this.tableSchema, tableSchema) && Common.StringsEqualCI(this.tableName, tableName);
        }

        /// <summary>
        /// Example: schema dbo, table Orders, column Qty gives [dbo].[Orders].[Qty].
        /// </summary>
        public string Print()
        {
            return "[" + tableSchema + "].[" + tableName + "].[" + columnName + "]";
        }

    }

    class CDictImportMissingTable
    {
        public string tableSchema;
        public string tableName;

        public CDictImportMissingTable(string tableSchema, string tableName)
        {
            this.tableSchema = tableSchema;
            this.tableName = tableName;
        }

        public bool IsEqual(string tableSchema, string tableName)
        {
            return Common.StringsEqualCI(this.tableSchema, tableSchema) && Common.StringsEqualCI(this.tableName, tableName);
        }

        public string Print()
        {
            return "[" + tableSchema + "].[" + tableName + "]";
        }
    }
}
