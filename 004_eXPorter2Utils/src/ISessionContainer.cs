/*
 * Declares a session-like store indexed by string key, with key enumeration, clearing and
 * identifier.
 */
using System.Collections;
using System.Web;
using System.Web.SessionState;
using eXPorter2Common;

namespace eXPorter2Utils
{
    public interface ISessionContainer
    {
        object this[string key] { get; set; }
        void Clear();
        IEnumerable Keys { get; }
        string SessionID { get; }
    }
}
