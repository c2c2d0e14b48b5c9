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
      return new PostgreQuerySchema(reader.GetSchemaTable());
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
