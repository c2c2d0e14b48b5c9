/*
 * Maps the schema columns of text-file query results to SqlDbType, overriding one case of the
 * Access mapping.
 */
using System.Data;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
  public class TextQuerySchema : AccessQuerySchema
  { 
    public TextQuerySchema(DataTable dtSchema) : base(dtSchema)
    {
    }

    public override SqlDbType GetSqlDbType(int index)
    {
      DataRow dtRow = dtSchema.Rows[index];
      System.Type type = (System.Type)dtRow["DataType"];
      int providerType = (int)dtRow["ProviderType"];
      if (type == typeof(string) && providerType == 203)  //ADO 203 is adLongVarWChar. It is a memo field in MS Access
      {
        // Only a string column with this provider type becomes NVarChar. Every other column,
        // including strings with other provider types, uses the base mapping.
        return SqlDbType.NVarChar;
      }

      return base.GetSqlDbType(index);
    }
  }
}
