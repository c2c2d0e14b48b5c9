/*
 * Gathers the optional back value, keeping it only when non-blank; Gather never fails, so back may
 * stay null.
 */
using System;

namespace eXPorter2WebApplication {
    public class FileManagementUserProcessParams : IGather {

        public string back;

        #region IGather Members

        public bool Gather() {
            string val = WebUtils.Request( "back" );
            if ( val != null && val.Trim() != string.Empty ) {
                back = val;
            }
            return true;
        }

        #endregion
    }
}
