/*
 * Keeps one dictionary of settings objects per type T in the current HTTP session, keyed by an
 * integer index. Reads return null when the dictionary or index is missing; writes create the
 * dictionary on first use and overwrite existing entries.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace eXPorter2Logic.exportImport
{
    public class SessionSettingsManager<T> where T: class
    {
        /// <summary>
        /// Each closed generic type gets its own key, so settings of different types never share a
        /// session slot.
        /// </summary>
        static readonly string key = typeof(T).FullName;
        static HttpSessionState Session
        {
            get { return HttpContext.Current.Session; }
        }

        public static void Clear()
        {
            Session[key] = null;
        }

        public static T GetFromSession(int index)
        {
            var dict = (Session[key] as Dictionary<int, T>);
            if (dict != null && dict.ContainsKey(index))
                return dict[index];
            return default(T);
        }

        public static void SetToSession(int index, T settings)
        {
            var dict = (Session[key] as Dictionary<int, T>);
            if (dict == null)
            {
                dict = new Dictionary<int, T>();
                Session[key] = dict; // add new dictionary to session
            }
            dict[index] = settings;
        }
    }
}
