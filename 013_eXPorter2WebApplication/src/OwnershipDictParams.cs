/*
 * Implements IGather with a Gather that does no work and always returns true.
 */
using System.Web;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
    public class OwnershipDictParams : IGather
    {
        #region IGather Members

        public bool Gather()
        {
            return true;
        }

        #endregion
    }
}
