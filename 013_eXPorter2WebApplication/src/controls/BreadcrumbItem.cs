/*
 * Holds a breadcrumb's name and URL. The private setters mean both values can be set only by the
 * two constructors.
 */
using eXPorter2Logic.scorecards;

namespace eXPorter2WebApplication.controls
{
    internal class BreadcrumbItem
    {
        public string name { get; private set; }
        public string url { get; private set; }

        public BreadcrumbItem(string name, string url)
        {
            this.name = name;
            this.url = url;
        }

        /// <summary>
        /// Copies both values from the GoBackInfo; a null argument throws NullReferenceException.
        /// </summary>
        public BreadcrumbItem(GoBackInfo goBackInfo)
        {
            name = goBackInfo.name;
            url = goBackInfo.url;
        }
    }
}
