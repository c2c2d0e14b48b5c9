/*
 * Reads the store index for the result page from the request.
 */
using eXPorter2Utils;

namespace eXPorter2WebApplication {
    public class SecurityStepResultParams : IGather {
        public int storeIdx { get; private set; }

        /// <summary>
        /// Returns false when storeIdx is missing, empty or not an integer, and storeIdx keeps its
        /// previous value.
        /// </summary>
        public bool Gather() {
            string s = WebUtils.Request("storeIdx");
            if(!string.IsNullOrEmpty(s)) {
                int n;
                if(int.TryParse(s, out n)) {
                    storeIdx = n;
                } else {
                    return false;
                }
            } else {
                return false;
            }
            return true;
        }
    }
}
