/*
 * Reads the lp query parameter into the shared DesignerParamsManager state and rebuilds a query
 * string from that state, so every params class derived from this one carries lp forward. Gather
 * stores the input, and Print reads the stored name back, either alone or joined with
 * page-specific parameters.
 */
using System;
using System.Web;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class LPDesignerParams : IGather
    {
        #region IGather members
        /// <summary>
        /// A blank or missing lp leaves the name already stored in DesignerParamsManager untouched,
        /// and the method always returns true.
        /// </summary>
        virtual public bool Gather()
        {
            string lpName = WebUtils.Request("lp");
            if (lpName != null && lpName.Trim() != string.Empty)
            {
                DesignerParamsManager.SetLPNameAndRefreshLPDetails(lpName);
            }
            return true;
        }

        virtual public string Print()
        {
            string res = string.Empty;
            if(DesignerParamsManager.lpName != null)
            {
                res = string.Format("lp={0}", Utils.UrlEncode(DesignerParamsManager.lpName));
            }
            if(res.Length > 0)
            {
                return string.Format("?{0}", res);
            }
            return string.Empty;
        }

        /// <summary>
        /// Joins extra parameters after the lp part. With stored name X and otherParams
        /// idSchedule=5 the result is ?lp=X&amp;idSchedule=5, with no stored name it is
        /// ?idSchedule=5, and with null or empty otherParams it is just Print().
        /// </summary>
        public string Print(string otherParams)
        {
            string res = Print();
            if(otherParams != null && otherParams.Length > 0)
            {
                if(res.Length == 0)
                {
                    res = "?" + otherParams;
                }
                else
                {
                    res = res + "&" + otherParams;
                }
            }
            return res;
        }
        #endregion

    }
}
