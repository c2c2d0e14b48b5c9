/*
 * Describes a back link: whether it is offered, its label, its target url and an optional
 * goBackIdx read from the current request. The url is taken as given, or from the current request,
 * or the instance has no going back.
 */
using eXPorter2Utils;
using System.Web;

namespace eXPorter2Logic.scorecards
{
    public struct GoBackInfo {
        public bool canGoBack;
        public string name, url;
        public int? goBackIdxInUrl;

        public GoBackInfo(string name, string url) {
            canGoBack = true;
            this.name = name;
            this.url = url;
            this.goBackIdxInUrl = null;
        }

        public GoBackInfo(string name) {
            // This constructor needs a live HttpContext; outside a request HttpContext.Current is
            // null and this line throws.
            HttpRequest request = HttpContext.Current.Request;
            canGoBack = true;
            this.name = name;
            this.url = request.RawUrl;
            // The indexer looks up goBackIdx across the query string, form, cookies and server
            // variables.
            this.goBackIdxInUrl = Utils.ParseInt(request["goBackIdx"]);
        }

        public static GoBackInfo CreateForNoGoingBack() {
            GoBackInfo ret = new GoBackInfo();
            ret.canGoBack = false;
            ret.name = null;
            ret.url = null;
            ret.goBackIdxInUrl = null;
            return ret;
        }
    }
}
