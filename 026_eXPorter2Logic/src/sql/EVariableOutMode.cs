using eXPorter2DataSources;
using eXPorter2Utils;
using eXPorter2Common;
using System.Data.SqlClient;
using eXPorter2Worker;

namespace eXPorter2Logic.sql
{
    /// <summary>
    /// Defines the possible modes of variable output.
    /// </summary>
    public enum EVariableOutMode
    {
        /// <summary>
        /// Variable text is output as literal values, with appropriate quotes, etc added.
        /// </summary>
        value,
        /// <summary>
        /// Variable text is output as XML.
        /// </summary>
        xml,
        /// <summary>
        /// Variable text is output as a formula for computing the variable.
        /// </summary>
        ident
    }
}
