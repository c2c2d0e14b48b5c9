using System.Windows.Forms;
using System.Data; // for IDataReader
using Npgsql;

using eXPorter2DataSources;

namespace eXPorter2Driver {
  /// <summary>
  /// Adapts an ADO.NET reader to the exporter's common reader interface; every member forwards to
  /// the wrapped reader.
  /// </summary>
  public class PostgreDataReader : IAnyDataReader {
    IDataReader reader;

    public PostgreDataReader(IDataReader reader) {
        this.reader= reader;
    }

    /// <summary>
    /// Column layout is wrapped so the exporter sees schema in its common form.
    /// </summary>
    public AnyQuerySchema GetSchemaTable() {
      DataTable dtSchema = reader.GetSchemaTable();
      // Npgsql 4 puts its NpgsqlDbType number in ProviderType and leaves AllowDBNull empty (unknown
      // without key information): the query schema reads the PostgreSQL type name there, and a
      // column of unknown nullability as one that allows nulls.
      dtSchema.Columns.Remove("ProviderType");
      dtSchema.Columns.Add("ProviderType", typeof(string));
      foreach (DataRow row in dtSchema.Rows) {
        row["ProviderType"] = ((NpgsqlDataReader)reader).GetPostgresType((int)row["ColumnOrdinal"]).InternalName;
        if (row["AllowDBNull"] == System.DBNull.Value) row["AllowDBNull"] = true;
      }
      return new PostgreQuerySchema(dtSchema);
    }

    public bool Read() {
      return reader.Read();
    }

    public int FieldCount {
      get { return reader.FieldCount; }
    }

    public object GetValue(int index) {
      return reader.GetValue(index);
    }

    public int GetValues(object[] objArr) {
      return reader.GetValues(objArr);
    }

    public bool IsDBNull(int index) {
      return reader.IsDBNull(index);
    }

    public void Close() {
      reader.Close();
    }
  }
} // namespace
