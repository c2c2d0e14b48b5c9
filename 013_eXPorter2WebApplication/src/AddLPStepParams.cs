/*
 * Reads the tab index, step path and optional step index from the request into public fields for
 * the step-adding page. It then lets the base LP designer parameters gather their own values, and
 * returns that result.
 */
using System;
using eXPorter2Common;
using eXPorter2Logic;
using System.Web;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class AddLPStepParams : LPDesignerParams
    {
        public int tabIndex;
        public string path;
        public int? index = null;

        public override bool Gather()
        {
            string tabIndexStr = WebUtils.Request("tabIndex");
            {
                if (tabIndexStr != null && tabIndexStr.Trim() != String.Empty)
                {
                    int auxValue;
                    // A value that is not an integer is ignored, so tabIndex keeps its default of
                    // 0 and index stays null.
                    if (int.TryParse(tabIndexStr, out auxValue))
                        this.tabIndex = auxValue;
                }
            }
            
            string pathStr = WebUtils.Request("path");
            // A missing or whitespace-only path leaves the field null rather than storing a blank
            // string.
            if (pathStr != null && pathStr.Trim() != String.Empty)
                this.path = pathStr;
            
            string indexStr = WebUtils.Request("index");
            if (indexStr != null && indexStr.Trim() != String.Empty)
            {
                int auxValue;
                if (int.TryParse(indexStr, out auxValue))
                    this.index = auxValue;
            }

            return base.Gather();
        }
    }
}
