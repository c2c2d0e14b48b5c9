using System.Data;

namespace eXPorter2Driver
{
    /// <summary>
    /// Column schema of an ODBC reader on MySQL, read as for any ODBC source.
    /// </summary>
    public class MySqlQuerySchema : ProgressQuerySchema
    {
        public MySqlQuerySchema(DataTable dtSchema)
            : base(dtSchema)
        {
        }
    }
}
