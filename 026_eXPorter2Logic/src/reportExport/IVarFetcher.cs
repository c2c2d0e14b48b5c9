using eXPorter2Logic.sql;
using System.Collections.Generic;

namespace eXPorter2Logic.reportExport
{
    /// <summary>
    /// Supplies variables.
    /// </summary>
    internal interface IVarFetcher
    {
        /// <summary>
        /// Gets a list of all the variables.
        /// </summary>
        /// <returns>The variables.</returns>
        List<CVariable> GetAllVariables();
    }
}
