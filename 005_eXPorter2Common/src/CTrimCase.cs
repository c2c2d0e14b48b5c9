/*
 * Pairs two flags, case-insensitive and trim; TrimCaseSettings builds one from its criteria
 * settings.
 */
namespace eXPorter2Common
{
    public class CTrimCase
    {
        public bool caseInsensitive;
        public bool trim;

        public CTrimCase(bool caseInsensitive, bool trim)
        {
            this.caseInsensitive = caseInsensitive;
            this.trim = trim;
        }
    }
}
