/*
 * Reads the required integer idScorecard.
 */
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjScorecardParams : IGather
    {
        public int idScorecard { get; private set; }

        /// <summary>
        /// Gather returns false when the value is missing, empty or unparsable. A whitespace-only
        /// value also fails because int.TryParse rejects it. Only Gather can set the property.
        /// </summary>
        public bool Gather()
        {
            string idStr = WebUtils.Request("idScorecard");
            if (!string.IsNullOrEmpty(idStr))
            {
                int idx;
                bool ok = int.TryParse(idStr, out idx);

                if (ok)
                    this.idScorecard = idx;
                else //url parameter is invalid
                    return false;
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
