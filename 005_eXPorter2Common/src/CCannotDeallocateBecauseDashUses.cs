/*
 * Extends the deallocation-failure record with a dashboard name, dashName, which is stored next to
 * the inherited user, object name, flag and type.
 */
using System;

namespace eXPorter2Common
{
    [Serializable]
    public class CCannotDeallocateBecauseDashUses : CCannotDeallocate
    {
        public string dashName;

        public CCannotDeallocateBecauseDashUses(string userName, string name, bool user, EObjectType objectType, string dashName)
            : base(userName, name, user, objectType)
        {
            this.dashName = dashName;
        }
    }
}
