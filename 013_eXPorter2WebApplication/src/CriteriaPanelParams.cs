/*
 * Reads the criteria panel's optional tab, advanced flag and selected criterion index from the
 * request on top of the base designer parameters. Print writes the same values back as query
 * string pairs after base.Print(), so a Gather followed by a Print reproduces them. Values that
 * are absent are left at their defaults and omitted on Print.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class CriteriaPanelParams : EPDesignerParams
    {
        public CriteriaPanelCtrl.ETab? tab = null;
        public bool criteriaAdv = false;
        public int? selCriteriaIndex = null;

        public override bool Gather()
        {
            string strTab = WebUtils.Request("tab");
            int intTab;
            // A blank or non-numeric "tab" leaves tab null. Any integer is cast to ETab as it
            // stands, without a check against the enum's members.
            if (strTab != null && strTab.Trim() != string.Empty &&
                int.TryParse(strTab, out intTab))
            {
                tab = (CriteriaPanelCtrl.ETab)intTab;
            }
            string strCriteriaAdv = WebUtils.Request("criteriaAdv");
            if (strCriteriaAdv != null && strCriteriaAdv.Trim() != string.Empty)
            {
                // Only the exact text "1" sets true; any other non-blank value sets false.
                criteriaAdv = strCriteriaAdv == "1";
            }
            string strSelCriteriaIndex = WebUtils.Request("selCriteriaIndex");
            int intSelCriteriaIndex;
            if (strSelCriteriaIndex != null && strSelCriteriaIndex.Trim() != string.Empty &&
                int.TryParse(strSelCriteriaIndex, out intSelCriteriaIndex))
            {
                selCriteriaIndex = intSelCriteriaIndex;
            }

            // The optional values never make gathering fail; success depends only on the base
            // class.
            return base.Gather();
        }

        public override string Print()
        {
            string sSelf = base.Print();
            if (tab.HasValue)
                sSelf += string.Format("&tab={0}", (int)tab.Value);
            if (criteriaAdv)
                sSelf += "&criteriaAdv=1";
            if (selCriteriaIndex.HasValue)
                sSelf += string.Format("&selCriteriaIndex={0}", selCriteriaIndex.Value);
            return sSelf;
        }
    }
}
