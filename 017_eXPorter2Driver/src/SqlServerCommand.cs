using System.Data.OleDb;

namespace eXPorter2Driver
{
    /// <summary>
    /// OLE DB command for SQL Server; reading and schema work as for the Access OLE DB command.
    /// </summary>
    public class SqlServerCommand : AccessCommand
    {
        public SqlServerCommand(OleDbConnection oleDbConnection)
            : base(oleDbConnection)
        {
        }
    }
}
