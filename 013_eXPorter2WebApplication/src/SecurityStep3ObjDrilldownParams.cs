/*
 * Reads the integer idDrilldown query value. Gather fails when the value is missing, empty or not
 * an int: "42" gives 42, while "abc" returns false and leaves idDrilldown at 0.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjDrilldownParams : IGather
    {
        public int idDrilldown { get; private set; }
        #region IGather Members

        public bool Gather()
        {
            string idDrilldownStr = WebUtils.Request("idDrilldown");
            if (!string.IsNullOrEmpty(idDrilldownStr))
            {
                int tmp;
                if (int.TryParse(idDrilldownStr, out tmp))
                {
                    idDrilldown = tmp;
                }
                else { return false; }
            }
            else { return false; } 
            return true;
        }

        #endregion
    }
}
