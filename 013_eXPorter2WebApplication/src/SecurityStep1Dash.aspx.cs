/*
 * Query parameters for the dashboard security steps. Gather reads a security type and a group name
 * from the request, and Print writes them back as a query string, optionally followed by extra
 * parameters. The step-two class inherits all of this unchanged.
 */
using System;
using eXPorter2WebApplication.controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SecurityStep1DashParams : IGather, ISecurityParams
    {
        #region members and properties
        private SecurityStep1Ctrl.ESecurityType _securityType;

        private string _groupName;

        public SecurityStep1Ctrl.ESecurityType securityType
        {
            get { return this._securityType; }
            set { this._securityType = value; }
        }

        public string groupName
        {
            get { return this._groupName; }
            set { this._groupName = value; }
        }
        #endregion

        #region IGather Members
        public virtual bool Gather()
        {
            int type;
            // A missing or non-numeric type leaves securityType at its current value, which is the
            // enum default on a new object.
            if (int.TryParse(WebUtils.Request("type"), out type))
            {
                this.securityType = (SecurityStep1Ctrl.ESecurityType)type;
            }

            string groupName = WebUtils.Request("groupName");
            // An absent or empty groupName keeps the previous value.
            if (groupName != null && groupName != string.Empty)
            {
                this.groupName = groupName;
            }
            return true;
        }

        public virtual string Print()
        {
            // The result always begins with '?'; for example, type 2 gives ?type=2&groupName=
            // followed by the URL-encoded group name.
            string pars = String.Format("?type={0}&groupName={1}", (int)this.securityType, Utils.UrlEncode(this.groupName));
            return pars;
        }

        public string Print(string otherParams)
        {
            string pars = this.Print();
            // Extras are joined with '&' when Print returned something, or start the query with
            // '?' otherwise; null or empty extras leave the result unchanged.
            if (otherParams != null && otherParams.Length > 0)
            {
                if (pars.Length == 0)
                {
                    pars = "?" + otherParams;
                }
                else
                {
                    pars = pars + "&" + otherParams;
                }
            }
            return pars;
        }
        #endregion
    }

    /// <summary>
    /// Adds nothing, so step two reads and prints the same type and groupName values.
    /// </summary>
    public class SecurityStep2DashParams : SecurityStep1DashParams
    {
    }
}
