/*
 * Parameters for the scorecard ownership page; Gather reads nothing and always succeeds.
 */
namespace eXPorter2WebApplication {
    public class OwnershipScorecardParams : IGather {
        #region IGather Members

        public bool Gather() {
            return true;
        }
        #endregion
    }
}
