/*
 * Gathers the required idDrilldownSet from the request; only Gather can set it, and a missing,
 * empty or non-integer value makes Gather return false with the id left unchanged.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2DataSources;
using eXPorter2Logic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Utils;

namespace eXPorter2WebApplication {
    public class SecurityStep3ObjDrilldownSetParams : IGather {

        public int idDrilldownSet { get; private set; }

        #region IGather Members

        public bool Gather() {
            string val = WebUtils.Request( "idDrilldownSet" );
            // Whitespace-only input passes this check but fails int.TryParse, so it still returns
            // false.
            if ( !string.IsNullOrEmpty( val ) ) {
                int result;
                if ( int.TryParse( val, out result ) ) {
                    idDrilldownSet = result;
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
            return true;
        }

        #endregion
    }
}
