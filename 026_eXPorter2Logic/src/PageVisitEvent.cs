using System.Web;
using System.Web.Management;

namespace eXPorter2Logic
{
    //Fields of this object are displayed under Caption: Message
    //You can choose which fields to display in web.config
    //http://msdn.microsoft.com/en-us/library/hzyzx514.aspx

    public class PageVisitEvent : WebRequestEvent
    {
        private PageVisitEvent(string message, int eventCode)
            : base(message, message, eventCode)
        {}

        /// <summary>
        /// Raised only inside an HTTP request; outside one, such as from a scheduler, nothing is
        /// recorded.
        /// </summary>
        public static void RaisePageVisitEvent(string username)
        {
            if ((HttpContext.Current != null) && (HttpContext.Current.Request != null))
            {
                // The code is offset from WebExtendedBase, the range kept for custom events, so it
                // does not clash with built-in event codes.
                PageVisitEvent webEvent = new PageVisitEvent(username, WebEventCodes.WebExtendedBase + 3);
                Raise(webEvent);
            }
        }
    }
}
