namespace eXPorter2DataSets.Properties
{
    // Mono's settings provider does not read a connection-string setting from <connectionStrings>
    // under "<settings class>.<name>", as .NET's does (it keeps the default): read it there.
    // The adapters' connections take Enlist=false under Mono: there, a connection closed inside a
    // TransactionScope is parked with the transaction in the pool, and when the scope commits, the
    // pool disposes its copy of the transaction while the commit is still running; Mono's
    // Transaction.Dispose rolls back an active transaction, which throws, after the commit, into the
    // scope's end. The LINQ to SQL repositories keep their connection open until the scope ends and
    // enlist as before, so a scope's saves stay one transaction; a table adapter read inside a scope
    // (the user's row, when the users' buffer has expired) is not part of it.
    internal sealed partial class Settings
    {
        public override object this[string propertyName]
        {
            get
            {
                var connectionString = global::System.Configuration.ConfigurationManager.ConnectionStrings[GetType().FullName + "." + propertyName];
                return connectionString != null ? Enlist(connectionString.ConnectionString) : base[propertyName];
            }
            set { base[propertyName] = value; }
        }

        static string Enlist(string connectionString)
        {
            if (global::System.Type.GetType("Mono.Runtime") == null)
                return connectionString;
            var builder = new global::System.Data.SqlClient.SqlConnectionStringBuilder(connectionString) { Enlist = false };
            return builder.ConnectionString;
        }
    }
}
