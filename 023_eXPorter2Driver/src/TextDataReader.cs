/*
 * Wraps a provider data reader so that its schema table comes back as a TextQuerySchema, which
 * applies the text-specific column type mapping.
 */
using System.Data;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
  public class TextDataReader : AccessDataReader
  { 
    public TextDataReader(IDataReader reader) : base(reader)
    {
    }

    public override AnyQuerySchema GetSchemaTable()
    {
      return new TextQuerySchema(reader.GetSchemaTable());
    }   
  }
}
