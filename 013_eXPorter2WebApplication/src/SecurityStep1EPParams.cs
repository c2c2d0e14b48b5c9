/*
 * Holds the step-one security type and group name, filled from the request by Gather and turned
 * back into a query string by Print for links between steps.
 */
using eXPorter2Utils;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication {
    public class SecurityStep1EPParams : IGather, ISecurityParams {
        private SecurityStep1Ctrl.ESecurityType _securityType;

        public SecurityStep1Ctrl.ESecurityType securityType {
            get { return _securityType; }
            set { _securityType = value; }
        }

        private string _groupName;

        public string groupName {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// Missing or non-numeric values leave the current ones unchanged, and it always reports
        /// success.
        /// </summary>
        public virtual bool Gather() {
            int n;
            if(int.TryParse(WebUtils.Request("type"), out n)) {
                securityType = (SecurityStep1Ctrl.ESecurityType)n;
            }
            string s = WebUtils.Request("groupName");
            if(s != null && s != string.Empty) {
                groupName = s;
            }
            return true;
        }

        public virtual string Print() {
            // For example, type 2 and group Admins gives "?type=2&groupName=Admins", with the
            // group name URL-encoded.
            string s = string.Format("?type={0}&groupName={1}", (int)securityType, Utils.UrlEncode(groupName));
            return s;
        }

        /// <summary>
        /// Appends extra parameters with "&amp;". It starts a query with "?" only if an override of
        /// Print returns an empty string.
        /// </summary>
        public string Print(string otherParams) {
            string s = Print();
            if(otherParams != null && otherParams.Length > 0) {
                if(s.Length == 0) {
                    s = "?" + otherParams;
                } else {
                    s += "&" + otherParams;
                }
            }
            return s;
        }
    }
}
