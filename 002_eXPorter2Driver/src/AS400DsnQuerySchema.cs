using System.Data;

namespace eXPorter2Driver
{
    /// <summary>
    /// Column schema of an ODBC reader on AS400, read as for any ODBC source.
    /// </summary>
    public class AS400DsnQuerySchema : ProgressQuerySchema
    {
        public AS400DsnQuerySchema(DataTable dtSchema)
            : base(dtSchema)
        {
        }
    }
}
