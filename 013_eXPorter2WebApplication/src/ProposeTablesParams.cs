/*
 * Adds a required integer storeIdx to the add-tables parameters. It is read before the base values
 * and appended after them when printed.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2Logic.relations;
using eXPorter2Logic.exportImport;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class ProposeTablesParams : AddTablesViewsParams
    {
        public int storeIdx;

        public override bool Gather()
        {
            var sStoreIdx = WebUtils.Request("storeIdx");
            // A missing, blank or non-integer storeIdx makes Gather fail without reading the base
            // parameters.
            if (sStoreIdx == null || sStoreIdx.Trim() == string.Empty)
                return false;

            int parsedIdx;
            if (!int.TryParse(sStoreIdx, out parsedIdx))
                return false;
            this.storeIdx = parsedIdx;

            return base.Gather();
        }

        public override string Print()
        {
            // Example: a base print P with storeIdx 4 gives P&storeIdx=4.
            return string.Format("{0}&storeIdx={1}", base.Print(), storeIdx);
        }
    }
}
