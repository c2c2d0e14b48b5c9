/*
 * Describes a search filter: the match mode (text at the start or anywhere), which object kinds to
 * include (tables, views or all), a schema name and the search text.
 */
namespace eXPorter2WebApplication.controls
{
    internal class FilterSettings
    {
        public ESearch search;
        public EType type;
        public string schema;
        public string text;

        public enum ESearch
        {
            startsWith = 0,
            anywhere = 1,
        }

        public enum EType
        {
            tables = 0,
            views = 1,
            all = 2,
        }
    }
}
