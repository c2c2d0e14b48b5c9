/*
 * Looks up a power-of-ten division factor for each item in a list, using two catalog tables read
 * over one database connection. FillDivisionFactors reads both tables in full and closes the
 * connection, then does all matching in memory. The item's table name is matched to a prefix in
 * the F9801 rows. That prefix, joined to each F9210 data item name, is then compared with the
 * item's column name to find a decimal count. The constructor only stores connection settings;
 * nothing is opened until FillDivisionFactors runs.
 */
using eXPorter2Common;
using eXPorter2DataSources;
using System;
using System.Collections.Generic;
using System.Linq;


namespace eXPorter2WebApplication.ExtDecimalFix
{
    public class Worker
    {
        private AnyDB fixAnyDB;
        private ODBCItem fixOdbcItem;
        private string fixSchema;
        private string fixUsername;
        private string fixPassword;

        public Worker(AnyDB fixAnyDB, ODBCItem fixOdbcItem, string fixSchema, String fixUsername, String fixPassword)
        {
            this.fixAnyDB = fixAnyDB;
            this.fixOdbcItem = fixOdbcItem;
            this.fixSchema = fixSchema;

            this.fixUsername = fixUsername;
            this.fixPassword = fixPassword;
        }

        private List<F9801Row> FetchF9801RowList(IAnyConnection connection)
        {
            // An empty schema leaves the table unqualified, while a schema "S" gives "S.F9801".
            string sqlText = string.Format(
                    "SELECT SIPFX, SIBASE FROM {0}F9801", 
                    fixSchema.Length > 0 ? fixSchema + "." : ""
                );
            IAnyCommand command = connection.CreateCommand(sqlText);

            IAnyDataReader reader = command.ExecuteReader();
            List<F9801Row> f9801RowList = new List<F9801Row>();
            while (reader.Read())
            {
                // Values are read by position, so index 0 is SIPFX and index 1 is SIBASE, as
                // ordered in the SELECT. Both are trimmed so the later case-insensitive matches
                // ignore padding.
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);

                f9801RowList.Add(new F9801Row
                {
                    sipfx = (values[0] ?? "").ToString().Trim(),
                    sibase = (values[1] ?? "").ToString().Trim()
                });
            }
            reader.Close();

            return f9801RowList;
        }

        private List<F9210Row> FetchF9210RowList(IAnyConnection connection)
        {
            string sqlText = string.Format(
                    "SELECT FRDTAI, FRCDEC FROM {0}F9210",
                    fixSchema.Length > 0 ? fixSchema + "." : ""
                );
            IAnyCommand command = connection.CreateCommand(sqlText);

            IAnyDataReader reader = command.ExecuteReader();
            List<F9210Row> f9210Rowlist = new List<F9210Row>();
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);

                // A row whose FRCDEC text does not parse as an Int32 is dropped rather than stored
                // with a default, so an item that only matches such a row gets no factor.
                string decNumStr = (values[1] ?? "").ToString();
                int decNum;
                if (Int32.TryParse(decNumStr, out decNum))
                {
                    f9210Rowlist.Add(new F9210Row
                    {
                        frdtai = (values[0] ?? "").ToString().Trim(),
                        frcdec = decNum
                    });
                }
            }
            reader.Close();

            return f9210Rowlist;
        }

        public void FillDivisionFactors(List<DecimalFixItem> items)
        {
            // A null or empty list returns at once without opening a connection.
            if (items != null && items.Count > 0)
            {
                List<F9801Row> f9801RowList;
                List<F9210Row> f9210Rowlist;

                using (var connection = fixAnyDB.GetConnection(fixOdbcItem, fixUsername, fixPassword))
                {
                    // Both tables are read on the same connection, which is disposed before
                    // matching starts, so the loop below needs no database access.
                    connection.OpenReadUncommitted();
                    
                    f9801RowList = FetchF9801RowList(connection);
                    f9210Rowlist = FetchF9210RowList(connection);
                }

                foreach (DecimalFixItem item in items)
                {
                    string prefix = GetPrefix(f9801RowList, item.tableName);
                    if (prefix != null)
                    {
                        string columnName = item.columnName;
                        if (columnName != null)
                        {
                            // Only the text before the first slash is matched; for example, "XYCOL
                            // / text" becomes "XYCOL".
                            if (columnName.Contains("/"))
                                columnName = columnName.Split('/')[0].Trim();

                            // An item whose table has no prefix, or whose column is null, keeps
                            // its existing factor. An item whose column has no F9210 match is set
                            // to null.
                            item.divisionFactor = GetFactor(f9210Rowlist, columnName, prefix);
                        }
                    }
                }
            }
        }

        private double? GetFactor(List<F9210Row> f9210RowList, string columnName, string prefix)
        {
            if (f9210RowList != null && columnName != null)
            {
                string columnNameLower = columnName.ToLower();

                // The prefix and FRDTAI are joined and compared case-insensitively. For example,
                // prefix "XY" with FRDTAI "COL" matches column "xycol", and an FRCDEC of 2 gives a
                // factor of 10^2 = 100. When several rows match, the first one wins.
                F9210Row row = f9210RowList.Where(r => (prefix+r.frdtai).ToLower() == columnNameLower).FirstOrDefault();
                if (row != null)
                    return Math.Pow(10, row.frcdec);
            }
            return null;
        }


        private string GetPrefix(List<F9801Row> f9801RowList, string tableName)
        {
            if (f9801RowList != null && tableName != null)
            {
                // Table names are compared case-insensitively and the first matching row wins. The
                // prefix returned can be an empty string, which still counts as found.
                F9801Row row = f9801RowList.Where(r => r.sibase != null && r.sibase.ToLower() == tableName.ToLower()).FirstOrDefault();
                if (row != null)
                    return row.sipfx;
            }

            return null;
        }
    }

    /// <summary>
    /// Holds one F9801 row, already trimmed, as read by FetchF9801RowList.
    /// </summary>
    class F9801Row
    {
        public string sipfx { get; set; }
        public string sibase { get; set; }
    }

    /// <summary>
    /// Holds one F9210 row whose decimal count parsed as an integer.
    /// </summary>
    class F9210Row
    {
        public string frdtai { get; set; }
        public int frcdec{ get; set; }
    }
}
