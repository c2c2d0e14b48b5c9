/*
 * Keeps per-session, per-type collections of objects keyed by random integers in ASP.NET session
 * state. Every member goes through dict, which fetches or lazily creates the dictionary for the
 * current request's session, so every call needs an HttpContext with session enabled. ReserveStore
 * hands out an unused key in advance, and SetToStore, UpdateStore, GetFromStore and ClearStore
 * then work on that key.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace eXPorter2Utils
{
    public class DataStore<T> where T : class
    {
        // "DataStore" + FullName of the type T
        private static string key
        {
            get
            {
                // Including the type's full name gives DataStore<A> and DataStore<B> separate
                // session slots.
                return "DataStore" + typeof(T).FullName;
            }
        }
        
        // The values are stored in session, under the unique key above.
        private static Dictionary<int, T> dict
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                
                // The "as" cast returns null if the slot holds something else, and a new empty
                // dictionary then replaces it.
                Dictionary<int, T> dic = session[key] as Dictionary<int, T>;
                if (dic == null)
                {
                    dic = new Dictionary<int, T>();
                    session[key] = dic;
                }
                return dic;
            }
        }

        /// <summary>
        /// Return the object in the store at 'storeIdx' key
        /// </summary>
        /// <param name="storeIdx">the unique key</param>
        public static T GetFromStore(int storeIdx)
        {
            // Returns null both for an unknown key and for a key that is only reserved.
            if (dict.ContainsKey(storeIdx)) return dict[storeIdx];
            return null;
        }

        /// <summary>
        /// Create and return a free key (random) in the store. The value itself is null.
        /// This is to pre-generate a key in advance before uploading.
        /// </summary>
        public static int ReserveStore()
        {
            int storeIdx;
            // Retries until Utils.random.Next() gives a key that is not already in the dictionary.
            do { storeIdx = Utils.random.Next(); }
            while (dict.ContainsKey(storeIdx));
            // Storing null marks the key as taken, so a later ReserveStore cannot hand it out
            // again.
            dict[storeIdx] = null;
            return storeIdx;
        }
        /// <summary>
        /// Create and return a free key (random) in the store. The value is set here as the 'item'.
        /// The random key is returned.
        /// </summary>
        /// <param name="item">the value</param>
        public static int SetToStore(T item)
        {
            int storeIdx = ReserveStore();
            SetToStore(item, storeIdx);
            return storeIdx;
        }
        /// <summary>
        /// Set an unique (either free or already existing) key with the given value
        /// </summary>
        /// <param name="item">the value</param>
        /// <param name="storeIdx">the key based on which the value will be stored.</param>
        public static void SetToStore(T item, int storeIdx)
        {
            // Overwrites whatever is under the key, reserved or not; UpdateStore does exactly the
            // same.
            dict[storeIdx] = item;
        }
        /// <summary>
        /// Update the value of an object residing in the dicitonary
        /// </summary>
        public static void UpdateStore(T item, int storeIdx)
        {
            dict[storeIdx] = item;
        }
        /// <summary>
        /// Clear the object already stored in the store based on the 'storeIdx' key
        /// </summary>
        /// <param name="storeIdx">key that exists</param>
        public static void ClearStore(int storeIdx)
        {
            // A missing key is ignored rather than causing an error.
            if (dict.ContainsKey(storeIdx)) dict.Remove(storeIdx);
        }
    }
}
