using System;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Adds to the relation parameters whether a relation is added or edited: the edit address
    /// carries relationIdx, the add address does not.
    /// </summary>
    public class DictTableRelationDetailsParams : DictTableRelationParams
    {
        public enum ECmdRelation { add, edit }

        public ECmdRelation cmdRelation = ECmdRelation.add;
        public int? relationIdx = null;

        public override bool Gather()
        {
            string strTmp = WebUtils.Request("relationIdx");
            int idx;
            if (strTmp != null && int.TryParse(strTmp, out idx))
            {
                relationIdx = idx;
                cmdRelation = ECmdRelation.edit;
            }
            return base.Gather();
        }
    }
}
