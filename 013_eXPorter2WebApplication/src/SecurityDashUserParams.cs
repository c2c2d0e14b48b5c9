/*
 * Requires the userName parameter, then defers to the base class Gather.
 */
using System.Web;
using eXPorter2WebApplication.ws;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Descrizione di riepilogo per SecurityDashUserParams
    /// </summary>
    public partial class SecurityDashUserParams : SecurityStep2DashParams
    {
        //parametri aggiuntivi
        public string userName;

        public override bool Gather()
        {
            {
                string strVal = WebUtils.Request("userName");

                // Only a missing parameter fails; an empty or blank userName is accepted as given.
                if (strVal != null)
                    this.userName = strVal;
                else
                    return false;
            }
            //--
            return base.Gather();
        }

    }
}
