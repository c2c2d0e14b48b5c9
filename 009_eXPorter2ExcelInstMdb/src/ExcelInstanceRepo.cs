/*
 * Keeps records of Excel instances and their possible process ids in an Access .mdb file beside
 * the running assembly, reached through the Jet OLE DB provider. The constructor works out both
 * file paths and, when the working database is missing, copies the empty template into its place,
 * so it must run before any query. Each public operation formats its values into SQL text,
 * quote-escaping strings, and passes a list of statements to ExecuteScalar or ExecuteNonQuery.
 * Those two run the statements in order on one freshly opened connection. Lists of process ids
 * travel as semicolon-terminated text, converted by the two static helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

namespace eXPorter2ExcelInstMdb
{
    class ExcelInstanceRepo
    {
        /// <summary>
        /// Full path of the working database; set by GetFilePaths and read by the connection-string
        /// builders.
        /// </summary>
        private string filepath;
        private string filepathEmpty;
        private static readonly string filename = "excelinstances.mdb";
        private static readonly string filenameEmpty = "excelinstances_empty.mdb";

        public ExcelInstanceRepo()
        {
            //////////////////
            // CHECK THE FILE EXISTS
            GetFilePaths();
            // The template is copied only when the working file is absent, so an existing database
            // and its records are not replaced.
            if (!File.Exists(this.filepath))
            {
                // IF IT DOES NOT EXIST, WE NEED TO CREATE IT, but we can not create new .mdb files at run-time
                if (!File.Exists(this.filepathEmpty))
                {
                    // Thrown from the constructor, so Main prints this message and no operation
                    // runs.
                    throw new Exception("Both .mdb files missing.");
                }

                // COPY .MDB_EMPTY TO .MDB
                File.Copy(this.filepathEmpty, this.filepath);
            }
        }

        private void GetFilePaths()
        {
            // CodeBase is a file URI, so the directory returned still carries a "file:" prefix
            // that has to be stripped before it can be used as a disk path.
            string startupPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            if (startupPath.StartsWith("file:\\"))
            {
                // For example "file:\C:\app" loses its six-character "file:\" prefix and becomes
                // "C:\app".
                startupPath = startupPath.Substring(6);
            }
            else if (startupPath.StartsWith("file:"))
            {
                // Mono keeps the root slash: "file:/site/App_Data".
                startupPath = startupPath.Substring(5);
            }
            // Adds a separator so the file names append cleanly: "C:\app" becomes "C:\app\",
            // giving the database path "C:\app\excelinstances.mdb".
            if (!startupPath.EndsWith("\\"))
            {
                startupPath += "\\";
            }

            this.filepath = startupPath + filename;
            this.filepathEmpty = startupPath + filenameEmpty;
        }

        private string GetConnectionString()
        {
            // IntPtr.Size is 8 only in a 64-bit process. Such a process gets an exception instead
            // of a connection string, so every query fails there.
            bool is64bit = (IntPtr.Size == 8);
            if (is64bit)
            {
                throw new Exception("This application should be run in 32-bit mode only.");
            }
            return this.GetConnectionString_JET();
        }

        // WARNING: SELECT @@IDENTITY does not work with ACE
        private string GetConnectionString_ACE()
        {
            string connectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';Persist Security Info=False;", Common.EscapeValueForSqlQuotes(filepath));
            return connectionString;
        }

        // SELECT @@IDENTITY works good with JET
        protected virtual string GetConnectionString_JET()
        {
            // The path is wrapped in single quotes, so any quote inside it is doubled: a folder
            // named o'neil appears as o''neil inside Data Source.
            string connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';", Common.EscapeValueForSqlQuotes(filepath));
            return connectionString;
        }

        /// <summary>
        /// Runs every statement but the last as a non-query and returns the last one's scalar
        /// result, all on a single connection. An empty list runs nothing and returns null.
        /// </summary>
        private object ExecuteScalar(List<string> sqlList)
        {
            string connectionString = this.GetConnectionString();
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                try
                {
                    conn.Open();

                    using (OleDbCommand cmd = conn.CreateCommand())
                    {
                        object ret = null;

                        for (int i = 0; i < sqlList.Count; i++)
                        {
                            string sql = sqlList[i];
                            cmd.CommandText = sql;
                            // The INSERT and the SELECT @@Identity must share this connection,
                            // because @@Identity reports the last identity generated on the
                            // current connection.
                            if (i == sqlList.Count - 1)
                                ret = cmd.ExecuteScalar(); // SELECT @@Identity, ExecuteNonQue() return 1 always
                            else
                                cmd.ExecuteNonQuery();
                        }

                        return ret;
                    }
                }
                finally
                {
                    // Closes the connection even when a statement throws; the exception still
                    // propagates to the caller.
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Runs each statement in list order on one connection without a transaction, so a failure
        /// leaves the earlier statements applied.
        /// </summary>
        private void ExecuteNonQuery(List<string> sqlList)
        {
            string connectionString = this.GetConnectionString();
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                try
                {
                    conn.Open();

                    using (OleDbCommand cmd = conn.CreateCommand())
                    {
                        foreach (string sql in sqlList)
                        {
                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        public int CreateExcelInstance(string reason, string caption, int hwnd)
        {
            // Text values are quote-escaped and placed in single-quoted literals; hwnd is an int,
            // so it is formatted directly.
            string sql = string.Format(@"INSERT INTO ExcelInstance(StartReason, Caption, Hwnd) VALUES('{0}', '{1}', {2})"
                                       , Common.EscapeValueForSqlQuotes(reason)
                                       , Common.EscapeValueForSqlQuotes(caption)
                                       , hwnd);

            string sqlIdentity = "SELECT @@Identity";

            // SELECT @@IDENTITY not supported by ACE, NOT USED

            object oIdentity;
            int identity;
            List<string> sqlList = new List<string>();
            sqlList.Add(sql);
            sqlList.Add(sqlIdentity);

            oIdentity = this.ExecuteScalar(sqlList);
            // The identity comes back as an object whose numeric type depends on the provider, so
            // it is converted through its text. A null result would throw at ToString before any
            // parsing happens.
            identity = Int32.Parse(oIdentity.ToString());

            return identity;
        }

        public void CreateExcelInstanceDetails(int excelInstanceId, List<int> possibleExcelPids, string errorMsg)
        {
            // PROCESSING
            string strPids = ListOfIntToString(possibleExcelPids);
            // Pids are stored as text, so the list [101, 202] becomes "101;202;". A null error
            // message is stored as an empty string.
            string sql = string.Format(@"INSERT INTO ExcelInstanceDetails(IDExcelInstance, PossiblePids, KillError) VALUES({0}, '{1}', '{2}')"
                                       , excelInstanceId
                                       , Common.EscapeValueForSqlQuotes(strPids)
                                       , Common.EscapeValueForSqlQuotes(errorMsg ?? ""));

            List<string> sqlList = new List<string>();
            sqlList.Add(sql);
            
            this.ExecuteNonQuery(sqlList);
        }

        /// <summary>
        /// Runs three separate single-statement queries, each on its own connection: the caption,
        /// then the hwnd, then the pid list from the newest details row.
        /// </summary>
        public List<int> GetExcelPossiblePids(int excelInstanceId, out string caption, out int hwnd)
        {
            // FIRST QUERY
            string sql = string.Format(@"SELECT Caption FROM ExcelInstance WHERE IDExcelInstance = {0}", excelInstanceId);
            object o;
            
            List<string> sqlList = new List<string>();
            sqlList.Add(sql);

            o = this.ExecuteScalar(sqlList);
            // A missing instance row yields null here, which becomes an empty caption.
            caption = (o ?? "").ToString();

            // SECOND QUERY
            sql = string.Format(@"SELECT Hwnd FROM ExcelInstance WHERE IDExcelInstance = {0}", excelInstanceId);

            sqlList = new List<string>();
            sqlList.Add(sql);

            o = this.ExecuteScalar(sqlList);
            // A missing row gives null, which is turned into "". int.Parse("") throws
            // FormatException, so an unknown id ends the call here.
            hwnd = int.Parse((o ?? "").ToString());

            // THIRD QUERY
            sql = string.Format(@"SELECT TOP 1 PossiblePids FROM ExcelInstanceDetails WHERE IDExcelInstance = {0} ORDER BY DetailsDateTime DESC", excelInstanceId);
            
            sqlList = new List<string>();
            sqlList.Add(sql);

            o = this.ExecuteScalar(sqlList);

            // With no details rows the text is empty and the returned list is empty.
            string strPids = (o ?? "").ToString();
            List<int> pidsList = StringToListOfInt(strPids);
            return pidsList;
        }

        public void DeleteExcelInstance(int excelInstanceId)
        {
            // FIRST QUERY
            string sql = string.Format(@"DELETE FROM ExcelInstance WHERE IDExcelInstance = {0}; ", excelInstanceId);
            
            // SECOND QUERY
            string sql2 = string.Format(@"DELETE FROM ExcelInstanceDetails WHERE IDExcelInstance = {0}", excelInstanceId);
            
            // The instance row is deleted before its details rows. Both run on one connection, so
            // if the first statement fails the second is not attempted.
            List<string> sqlList = new List<string>();
            sqlList.Add(sql);
            sqlList.Add(sql2);

            this.ExecuteNonQuery(sqlList);
        }

        public static List<int> StringToListOfInt(string strList)
        {
            strList = strList ?? "";
            // Empty pieces are dropped, so "101;202;" and ";101;;202" both give [101, 202]. A null
            // input gives an empty list, and any non-numeric piece makes Int32.Parse throw.
            string[] pidsArray = strList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            List<int> pidsList = new List<int>();
            foreach (string item in pidsArray)
            {
                pidsList.Add(Int32.Parse(item));
            }
            return pidsList;
        }

        public static string ListOfIntToString(List<int> values)
        {
            string str = "";
            if (values != null && values.Count > 0)
            {
                foreach (int v in values)
                {
                    // Each value is followed by a semicolon, so [101, 202] gives "101;202;" while
                    // null or empty gives "". StringToListOfInt drops the trailing empty piece, so
                    // the two helpers round-trip.
                    str += v.ToString() + ";";
                }
            }

            return str;
        }
    }
}
