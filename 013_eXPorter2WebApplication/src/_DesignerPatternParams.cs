/*
 * Designer page parameters that add nothing to EPDesignerParams; all request parsing is inherited
 * from that class.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Logic.lpExport;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public class _DesignerPatternParams : EPDesignerParams
    { }
}
