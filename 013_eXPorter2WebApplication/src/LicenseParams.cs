using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
    // empty params for license control
    public class LicenseParams : IGather
    {
        #region IGather Members

        /// <summary>
        /// Needs nothing from the request, so Gather always succeeds.
        /// </summary>
        public bool Gather()
        {
            // empty params

            return true;
        }

        #endregion
    }
}
