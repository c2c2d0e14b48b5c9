/*
 * Parameter holders for the security wizard pages, filled from the request. One requires an
 * integer report id. The other reads a security type and group name and can print them back as a
 * query string.
 */
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    #region Parameters classes
    public class SecurityStep3ObjEPParams : IGather
    {
        public int idReport { get; private set; }

        /// <summary>
        /// Fails on a missing, empty or non-integer idReport such as "abc"; idReport is set only on
        /// success.
        /// </summary>
        public bool Gather()
        {
            string strTmp = WebUtils.Request("idReport");
            if (!string.IsNullOrEmpty(strTmp))
            {
                int tmpInt;
                if (int.TryParse(strTmp, out tmpInt))
                {
                    idReport = tmpInt;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
         
            return true;
        }
    }
    public class SecurityStep1LPParams : IGather, controls.ISecurityParams
    {
        private controls.SecurityStep1Ctrl.ESecurityType _securityType;
        private string _groupName;
        public controls.SecurityStep1Ctrl.ESecurityType securityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }
        public string groupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }
        /// <summary>
        /// Always succeeds. A missing or non-numeric type keeps the current securityType, and an
        /// empty groupName keeps the current name. The integer is cast without a range check.
        /// </summary>
        public virtual bool Gather()
        {   
            int tmpInt;
            if (int.TryParse(WebUtils.Request("type"), out tmpInt))
            {
                securityType = (controls.SecurityStep1Ctrl.ESecurityType)tmpInt;
            }

            string strTmp = WebUtils.Request("groupName");
            if (strTmp != null && strTmp != string.Empty)
            {
                groupName = strTmp;
            }
            
            return true;
        }
        public virtual string Print()
        {
            // The type is printed as its number, so Gather parses it back; for example type 2
            // gives ?type=2&groupName= followed by the URL-encoded name.
            string str = string.Format("?type={0}&groupName={1}", (int)securityType, 
                eXPorter2Utils.Utils.UrlEncode(groupName));
            return str;
        }

        /// <summary>
        /// Appends the extra parameters after an "&amp;", or starts the query with "?" if Print
        /// returns an empty string. A null or empty otherParams returns the output of Print
        /// unchanged.
        /// </summary>
        public string Print(string otherParams)
        {
            string str = Print();
            if (otherParams != null && otherParams.Length > 0 )
            {
                if (str.Length == 0)
                {
                    str = "?" + otherParams;
                }
                else
                {
                    str = str + "&" + otherParams;
                }
            }
            return str;
        }
    }

    public class SecurityStep2ObjLPParams : SecurityStep1LPParams
    { }
    #endregion
}
