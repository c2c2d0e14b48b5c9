/*
 * Request parameter holders for the dictionary relation pages. Each field is taken from the
 * request only when the value is present and not blank, so otherwise the field keeps its current
 * value. The base class's gathering runs last, and its result becomes the result of Gather.
 */
using System;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class DictTableRelationParams : SelectTablesParams
    {
        public string primarySchema;
        public string primaryTableDesc;
        public string secondarySchema;
        public string secondaryTableDesc;
        /// <summary>
        /// Stays null when the request has no relation value or one that is out of range.
        /// </summary>
        public ERelationType? relation = null;


        public override bool Gather()
        {
            string strTmp = WebUtils.Request("primarySchema");
            if (strTmp != null && strTmp.Trim() != string.Empty )
            {
                primarySchema = strTmp;
            }

            strTmp = WebUtils.Request("primaryTableDesc");
            if (strTmp != null && strTmp.Trim() != string.Empty)
            {
                primaryTableDesc = strTmp;
            }

            strTmp = WebUtils.Request("secondarySchema");
            if (strTmp != null && strTmp.Trim() != string.Empty)
            {
                secondarySchema = strTmp;
            }

            strTmp = WebUtils.Request("secondaryTableDesc");
            if (strTmp != null && strTmp.Trim() != string.Empty)
            {
                secondaryTableDesc = strTmp;
            }
            
            strTmp = WebUtils.Request("relation");
            int relAsInt;
            // Only integers 0 through 3 are cast to the enum: for example "2" sets relation, while
            // "7" or "x" leave it as it was.
            if (strTmp != null && strTmp.Trim() != string.Empty &&
                int.TryParse(strTmp, out relAsInt) &&
                relAsInt >= 0 && relAsInt <= 3 )
            {
                relation = (ERelationType)relAsInt;
            }

            // The derived fields are set before the base gathering runs, and only the base decides
            // success.
            return base.Gather();
        }
    }
    public class DictProposeRelationsParams : DictTableRelationParams
    {
    }
}
