using System.Data.SqlClient;


namespace eXPorter2DataSets.ds1TableAdapters
{
    /// <summary>
    /// Declares no members.
    /// </summary>
    public class OwnershipEPTableAdapter
    {                
    }
}
