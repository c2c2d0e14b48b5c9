/*
 * Declares a container exposing a dictionary of items, their keys, and clearing.
 */
using System.Collections;
using System.Web;
using System.Web.SessionState;
using eXPorter2Common;

namespace eXPorter2Utils
{
    public interface IContextContainer
    {
        System.Collections.IDictionary Items { get; }
        void Clear();
        IEnumerable Keys { get; }
    }
}
