/*
 * Works like the session-backed DataStore<T>, but keys are strings and the dictionary lives under
 * its own session slot prefixed "DataStoreStr". It therefore never shares a dictionary with
 * DataStore<T> for the same T.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace eXPorter2Utils
{
    public class DataStoreStr<T> where T : class
    {
        private static string key
        {
            get
            {
                return "DataStoreStr" + typeof(T).FullName;
            }
        }

        private static Dictionary<string, T> dict
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                Dictionary<string, T> dic = session[key] as Dictionary<string, T>;
                if (dic == null)
                {
                    dic = new Dictionary<string, T>();
                    session[key] = dic;
                }
                return dic;
            }
        }

        public static T GetFromStore(string storeIdx)
        {
            // Returns null both when the key is absent and when it is only reserved.
            if (dict.ContainsKey(storeIdx)) return dict[storeIdx];
            return null;
        }
        public static string ReserveStore()
        {
            string storeIdx;
            // Generated keys are the decimal text of the random number, while SetToStore and
            // UpdateStore accept any string key.
            do { storeIdx = Utils.random.Next().ToString(); }
            while (dict.ContainsKey(storeIdx));
            dict[storeIdx] = null;
            return storeIdx;
        }
        public static string SetToStore(T item)
        {
            string storeIdx = ReserveStore();
            SetToStore(item, storeIdx);
            return storeIdx;
        }
        public static void SetToStore(T item, string storeIdx)
        {
            dict[storeIdx] = item;
        }
        public static void UpdateStore(T item, string storeIdx)
        {
            dict[storeIdx] = item;
        }
        public static void ClearStore(string storeIdx)
        {
            // Removing an absent key does nothing.
            if (dict.ContainsKey(storeIdx)) dict.Remove(storeIdx);
        }
    }
}
