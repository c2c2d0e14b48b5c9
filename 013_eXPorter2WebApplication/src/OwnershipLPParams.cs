/*
 * Parameter object that reads nothing from the request; Gather returns true unconditionally.
 */
using eXPorter2Configuration;
using eXPorter2DataRepo.models;
using eXPorter2Logic.relations;

namespace eXPorter2WebApplication
{
    public class OwnershipLPParams : IGather
    {
        #region IGather Members

        public bool Gather()
        {
            // empty params

            return true;
        }

        #endregion
    }
}
