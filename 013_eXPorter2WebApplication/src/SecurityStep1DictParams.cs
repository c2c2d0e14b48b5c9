/*
 * Carries the security type and group name between the dictionary security pages: Gather reads
 * them from the request and Print writes them back as a query string for the next redirect.
 */
using eXPorter2Utils;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class SecurityStep1DictParams : IGather, ISecurityParams
    {
        private string _groupName;

        private SecurityStep1Ctrl.ESecurityType _securityType;

        public SecurityStep1Ctrl.ESecurityType securityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }

        public string groupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        public virtual bool Gather()
        {
            int temp;
            // A missing or non-numeric type leaves securityType at its current value, which for a
            // new instance is the enum's default.
            if (int.TryParse(WebUtils.Request("type"), out temp))
            {
                securityType = (SecurityStep1Ctrl.ESecurityType)temp;
            }

            string temp_groupName = WebUtils.Request("groupName");
            // A null or empty groupName is ignored rather than clearing an earlier value.
            if (temp_groupName != null && temp_groupName != string.Empty)
            {
                groupName = temp_groupName;
            }

            // Always reports success; neither value is checked against allowed values.
            return true;
        }

        public virtual string Print()
        {
            // The integer cast writes the enum as its number, the form Gather parses back; e.g.
            // type 1 gives "?type=1&groupName=" followed by the encoded name.
            string retVal = string.Format
                (
                    "?type={0}&groupName={1}",
                    (int)securityType,
                    Utils.UrlEncode(groupName)
                );

            return retVal;
        }

        public string Print(string otherParams)
        {
            string retVal = Print();

            // Print always yields text starting with "?type=", so extra parameters are joined with
            // "&"; a null or empty otherParams leaves the result unchanged.
            if (otherParams != null && otherParams.Length > 0)
            {
                if (retVal.Length == 0)
                {
                    retVal = "?" + otherParams;
                }
                else
                {
                    retVal = retVal + "&" + otherParams;
                }
            }

            return retVal;
        }
    }
}
