/*
 * Adds two optional request values, a criteria index and a continue flag, to the inherited
 * dictionary criteria parameters. Neither value can make Gather fail; only base.Gather decides the
 * result.
 */
using eXPorter2Controls;
using eXPorter2DataSources;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class DictionaryColumnCriteriaParams : DictionaryCriteriaParams
    {
        public int? criteriaIdx = null;
        public bool canContinue;

        public override bool Gather()
        {
            string tmp = WebUtils.Request("criteriaIdx");
            int tmpX;
            // A missing, blank or non-numeric criteriaIdx leaves the field null. For example,
            // "abc" keeps it null and "7" sets it to 7.
            if (tmp != null && tmp.Trim() != string.Empty && int.TryParse(tmp, out tmpX))
            {
                this.criteriaIdx = tmpX;
            }

            string tmp2 = WebUtils.Request("canContinue");
            // Only the exact text "1" sets the flag. Values such as "true" or " 1" leave it false.
            if (tmp2 != null && tmp2.Trim() != string.Empty && tmp2 == "1")
            {
                this.canContinue = true;
            }

            return base.Gather();
        }
    }
}
