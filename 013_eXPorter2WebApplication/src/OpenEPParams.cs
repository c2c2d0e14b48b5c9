/*
 * Parameter type for the OpenEP page; it adds nothing to EPDesignerParams and serves as the page's
 * generic argument.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public class OpenEPParams : EPDesignerParams
    {
    }
}
