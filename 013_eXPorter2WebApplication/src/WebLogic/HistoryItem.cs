/*
 * One entry in the session history that HistoryManager keeps: the URL it redirected to, including
 * any query string.
 */
using System.Web;

namespace eXPorter2WebApplication.WebLogic
{
    class HistoryItem
    {
        public string relativeUrl;

        public HistoryItem(string relativeUrl)
        {
            this.relativeUrl = relativeUrl;
        }
    }
}
