/*
 * Keeps values of a struct type T in the ASP.NET session, in one Dictionary<int, T?> per T stored
 * under "DataStoreStruct" plus T's full name. Callers get a random int handle from ReserveStore or
 * SetToStore, then use it to read, overwrite or clear the value. It requires
 * HttpContext.Current.Session on every access.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using eXPorter2Common;

namespace eXPorter2Utils
{
    public class DataStoreStruct<T> where T: struct
    {
        /// <summary>
        /// Each closed T gets its own session key, so DataStoreStruct&lt;int&gt; and
        /// DataStoreStruct&lt;DateTime&gt; never share a dictionary.
        /// </summary>
        private static string key
        {
            get
            {
                return "DataStoreStruct" + typeof(T).FullName;
            }
        }
        /// <summary>
        /// Created and stored in the session on first access, and after that read back from the
        /// session on every call.
        /// </summary>
        private static Dictionary<int, Nullable<T>> dict
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                Dictionary<int, Nullable<T>> dict = session[key] as Dictionary<int, Nullable<T>>;
                if (dict == null)
                {
                    dict = new Dictionary<int, Nullable<T>>();
                    session[key] = dict;
                }
                return dict;
            }
        }

        /// <summary>
        /// Returns null both for an unknown handle and for one that is reserved but not yet set.
        /// </summary>
        public static Nullable<T> GetFromStore(int storeIdx)
        {
            if (dict.ContainsKey(storeIdx))
            {
                return dict[storeIdx];
            }
            return null;
        }

        /// <summary>
        /// Draws random ints until one is unused, then marks it with a null entry so later
        /// reservations cannot reuse it.
        /// </summary>
        public static int ReserveStore()
        {
            int nextIdx;
            do
            {
                nextIdx = Utils.random.Next();
            }
            while (dict.ContainsKey(nextIdx));
            dict[nextIdx] = null;
            return nextIdx;
        }

        public static int SetToStore(T item)
        {
            int nextIdx = ReserveStore();
            SetToStore(item, nextIdx);
            return nextIdx;
        }
        public static void SetToStore(T item, int storeIdx)
        {
            dict[storeIdx] = item;
        }

        /// <summary>
        /// Identical to SetToStore(item, storeIdx); it also creates the entry when the handle was
        /// never reserved.
        /// </summary>
        public static void UpdateStore(T item, int storeIdx)
        {
            dict[storeIdx] = item;
        }

        public static void ClearStore(int storeIdx)
        {
            if (dict.ContainsKey(storeIdx))
            {
                dict.Remove(storeIdx);
            }
        }

    }
}
