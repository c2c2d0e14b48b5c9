/*
 * Reads id and the daily, weekly and monthly flags from the request. Gather succeeds only when id
 * parses as an integer and at least one flag equals "1".
 */
namespace eXPorter2WebApplication
{
    public class KpiLPEPsParams : IGather
    {
        public int? id;

        public bool daily;
        public bool weekly;
        public bool monthly;

        public bool Gather()
        {
            string idStr = WebUtils.Request("id");
            int myInt;
            // A non-numeric id such as "abc" leaves id null, so Gather returns false.
            if (!string.IsNullOrEmpty(idStr) && int.TryParse(idStr, out myInt))
            {
                id = myInt;
            }
            daily = WebUtils.Request("daily") == "1";
            weekly = WebUtils.Request("weekly") == "1";
            monthly = WebUtils.Request("monthly") == "1";

            return (id != null && (daily || weekly || monthly));
        }
    }
}
