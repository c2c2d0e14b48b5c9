using System;
using System.Web.Management;

namespace eXPorter2Logic
{
    /// <summary>
    /// Base of the application's health-monitoring events in place of
    /// System.Web.Management.WebRequestEvent, which Mono's System.Web lacks. Mono's
    /// WebBaseEvent.Raise throws NotImplementedException: there the event is not delivered and the
    /// action that raised it goes on.
    /// </summary>
    public class WebRequestEvent : WebBaseEvent
    {
        protected WebRequestEvent(string message, object eventSource, int eventCode)
            : base(message, eventSource, eventCode)
        {
        }

        public static new void Raise(WebBaseEvent webEvent)
        {
            try
            {
                WebBaseEvent.Raise(webEvent);
            }
            catch (NotImplementedException)
            {
            }
        }
    }
}
