/*
 * Gathers the decimal-fix start step's parameters entirely through the inherited table-selection
 * logic.
 */
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class DecimalFixStartParams : SelectTablesParams
    {
        public override bool Gather()
        {
            return base.Gather();
        }
    }
}
