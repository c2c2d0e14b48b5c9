/*
 * Reads the optional "path" and "cancelled" request values into fields; a field is left as it was
 * when its value is missing or blank.
 */
using System;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class ImportLPParams : IGather
    {
        public string path;
        public bool? cancelled = null;

        #region IGather Members

        public bool Gather()
        {
            string path = WebUtils.Request( "path" );
            if ( path != null ) {
                if ( path.Trim() != string.Empty ) {
                    this.path = path;
                }
            }
            string c = WebUtils.Request( "cancelled" );
            if ( c != null ) {
                if ( c.Trim() != string.Empty ) {
                    // Any non-blank value other than "1" means not cancelled, while an absent
                    // parameter leaves cancelled null.
                    this.cancelled = c == "1";
                }
            }
            return true;
        }

        #endregion
    }
}
