/*
 * Pairs an Access automation object with the id under which its creation was logged, so that
 * AccessKiller.Kill can later find and end that Access process.
 */
using Microsoft.Office.Interop.Access;

namespace eXPorter2OfficeServer.helpers
{
    class AccessInstanceInfo
    {
        public OfficeAppInstanceId accessInstanceId
        {
            get;
            private set;
        }

        public Microsoft.Office.Interop.Access.Application oAccess;

        public AccessInstanceInfo(OfficeAppInstanceId accessInstanceId, Microsoft.Office.Interop.Access.Application oAccess)
        {
            this.accessInstanceId = accessInstanceId;
            this.oAccess = oAccess;
        }
    }
}
