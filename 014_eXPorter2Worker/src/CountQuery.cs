/*
 * Runs a count SQL statement against a DSN looked up by name, inside an impersonation scope, and
 * wraps the outcome in AllRecordsCount, which carries either a number or an error message.
 * ReportLog writes the start and end markers and any error message to the report log,
 * impersonating again for each line it writes. Failures while opening the connection or running
 * the command come back as an error result rather than an exception. The DSN lookup and
 * GetConnection run before the try block, so their exceptions reach the caller.
 */
using System;
using eXPorter2DataSources;
using eXPorter2Configuration;
using eXPorter2Common;


namespace eXPorter2Worker
{
    public class CountQuery
    {
        /// <summary>
        /// The scalar's text goes through Int32.Parse, so "42" becomes count 42. Text that is not
        /// an integer, such as "42.5", throws, and the catch turns that into an error result
        /// carrying the exception message.
        /// </summary>
        public static AllRecordsCount GetRecordCount(string dsnName, string username, string password,
            string sql, AnyDB anyDB)
        {
            using (Impersonator impersonator = new Impersonator())
            {
                ReportLog log = new ReportLog();
                DateTime startTime = DateTime.Now;
                log.AddMessage(String.Format("<Count time='{0}'>", startTime));
                log.AddMessage(sql);

                ODBCItem odbcItem = CDBManager.GetDSNByName(dsnName, anyDB);
                
                using (IAnyConnection connection = anyDB.GetConnection(odbcItem, username, password))
                {
                    try
                    {
                        // Opening inside the try means a failed open is returned as an error
                        // result instead of being thrown.
                        connection.OpenReadUncommitted();

                        using (IAnyCommand command = connection.CreateCommand(sql))
                        {
                            object countObj = command.ExecuteScalar();
                           
                            // A null scalar gets a generic message instead of a count.
                            if (countObj != null)
                            {
                                return new AllRecordsCount(Int32.Parse(countObj.ToString()));
                            }
                            else
                            {
                                return new AllRecordsCount("An unspecified error occurred.");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.AddMessage(String.Format("<Error message='{0}'>{0}</Error>", ex.Message, ex.StackTrace));
                        // The exception message is both logged and returned, so the caller sees it
                        // without reading the log.
                        return new AllRecordsCount(ex.Message);
                    }
                    finally
                    {
                        // The finally block runs after either return, so the closing log marker is
                        // written on success and on failure alike.
                        connection.Close();
                        log.AddMessage(String.Format("</Count time='{0}' endTime='{1}'>", startTime, DateTime.Now));
                    }
                }
            }
        }
    }



    /// <summary>
    /// The constructor used decides which field is set: the int constructor sets only count, and
    /// the string constructor sets only errorMsg. A null count therefore marks the error form, and
    /// Print relies on that to choose what to return.
    /// </summary>
    public class AllRecordsCount
    {
        private string errorMsg;
        private int? count = null;

        public AllRecordsCount(int count)
        {
            this.count = count;
        }

        public AllRecordsCount(string errorMsg)
        {
            this.errorMsg = errorMsg;
        }

        public int? GetCount()
        {
            return this.count;
        }

        public string GetErrorMsg()
        {
            return this.errorMsg;
        }

        public string Print()
        {
            if (this.count == null)
            {
                return this.errorMsg;
            }
            else
            {
                return this.count.Value.ToString();
            }
        }
    }

    /// <summary>
    /// Appends lines to reportlog.txt through CLogWriter_Imp. Each line is prefixed with the
    /// bracketed time from PrintFullDateTime and written under its own impersonation scope.
    /// </summary>
    public class ReportLog : CLogWriter_Imp
    {
        public static readonly string fileName = "reportlog.txt";

        public ReportLog() : base(fileName, null) { }

        private void WriteLineImpersonated(string text)
        {
            using (Impersonator impersonator = new Impersonator())
            {
                base.WriteLine(String.Format("[{0}] {1}", PrintFullDateTime(), text));
            }
        }

        public void AddMessage(string text)
        {
            WriteLineImpersonated(text);
        }

        /// <summary>
        /// A MyError is logged as the text from its Print method.
        /// </summary>
        public void AddMessage(MyError error)
        {
            WriteLineImpersonated(error.Print());
        }
    }
}
