/*
 * Adds a group auto-mapping flag to the import parameters, reading it from the request before the
 * base values are gathered.
 */
using System;
using eXPorter2DataSources;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Logic.exportImport;
using System.Web.UI;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public class ImportParamsUserMapping : ImportParams
    {
        /// <summary>
        /// Defaults to true; only a non-blank request value other than "1" turns it off.
        /// </summary>
        public bool canAutomapGroups = true;

        public override bool Gather()
        {
            string automap = WebUtils.Request( "canAutomapGroups" );
            if ( automap != null ) {
                if ( automap.Trim() != string.Empty ) {
                    this.canAutomapGroups = automap == "1";
                }
            }
            return base.Gather();
        }
    }
}
