/*
 * Query-string parameters for the scorecard security steps: Gather reads type and groupName from
 * the request, and Print writes them back. Together they carry both values from one page to the
 * next. SecurityStep2ObjScorecardParams inherits all of this.
 */
using eXPorter2Common;
using eXPorter2Controls;
using System;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class SecurityStep1ScorecardParams : IGather, ISecurityParams
    {
        private SecurityStep1Ctrl.ESecurityType _securityType;
        public SecurityStep1Ctrl.ESecurityType securityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }

        private string _groupName;
        public string groupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// A missing or non-numeric type leaves securityType as it was, and a missing or empty
        /// groupName leaves groupName as it was. It returns true every time, so no request is
        /// rejected.
        /// </summary>
        public virtual bool Gather()
        {
            int typeParse;
            if (Int32.TryParse(WebUtils.Request("type"), out typeParse))
            {
                securityType = (SecurityStep1Ctrl.ESecurityType)typeParse;
            }

            string strgroup = WebUtils.Request("groupName");
            if (strgroup != null && strgroup != string.Empty)
            {
                groupName = strgroup;
            }

            return true;
        }

        public virtual string Print()
        {
            // type is written as its integer and groupName is URL-encoded, e.g. type 2 and group
            // "A&B" give ?type=2&groupName=A%26B.
            string ss = string.Format("?type={0}&groupName={1}"
                          , (int)securityType
                          , Utils.UrlEncode(groupName)
                          );
            return ss;
        }

        /// <summary>
        /// Adds extra, already-formatted parameters with '&amp;', e.g. Print("back=x") with type 2
        /// and group A gives ?type=2&amp;groupName=A&amp;back=x.
        /// </summary>
        public string Print(string otherParams)
        {
            string ret = Print();
            if (otherParams != null && otherParams.Length > 0)
            {
                if (ret.Length == 0)
                {
                    ret = "?" + otherParams;
                }
                else
                {
                    ret += "&" + otherParams;
                }
            }
            return ret;
        }

    }
}
