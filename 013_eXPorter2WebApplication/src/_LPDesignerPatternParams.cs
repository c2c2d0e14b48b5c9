/*
 * Parameter type for the designer pattern page; it adds nothing to the LP designer parameters.
 */
using eXPorter2Common;
using eXPorter2Logic;
using System.Web;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class _LPDesignerPatternParams : LPDesignerParams
    {
    }
}
