/*
 * Reads the editCF request value into a field, keeping the null default when it is absent or only
 * whitespace, then returns the base Gather result.
 */
using System;
using System.Web;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class ComputedFieldDetailsParams : EPDesignerParams
    {
        public string editCF = null;
        
        public override bool Gather()
        {
            string strEditCF = WebUtils.Request("editCF");
            if (strEditCF != null && strEditCF.Trim() != string.Empty)
            {
                editCF = strEditCF;
            }
            return base.Gather();
        }
    }
}
