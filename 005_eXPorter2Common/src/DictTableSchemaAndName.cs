/*
 * Holds a schema name and a table name; both are set by the constructor and read-only from
 * outside.
 */
namespace eXPorter2Common
{
    public class DictTableSchemaAndName
    {
        public string schemaName { get; private set; }
        public string tableName { get; private set; }

        public DictTableSchemaAndName(string schemaName, string tableName)
        {
            this.schemaName = schemaName;
            this.tableName = tableName;
        }
    }
}
