/*
 * Per-user store of back addresses keyed by page name, kept in the session under
 * "eXPorter_History". Each call gets the dictionary, creating and storing it on first use, and
 * locks that instance while reading or changing it.
 */
using System.Collections.Generic;
using System.Web;

namespace eXPorter2WebApplication.WebLogic {

    public class History {

        // Kept in the session, as HistoryManager keeps its list, so each user has own back addresses.
        private static Dictionary<string, string> historyDict {
            get {
                // A missing entry, or one of another type, is replaced by a new empty dictionary.
                Dictionary<string, string> d = HttpContext.Current.Session["eXPorter_History"] as Dictionary<string, string>;
                if (d == null) {
                    d = new Dictionary<string, string>();
                    HttpContext.Current.Session["eXPorter_History"] = d;
                }
                return d;
            }
        }

        public static void AddItem(string pageName, string backAddress) {
            lock (historyDict) {
                historyDict[pageName] = backAddress;
            }
        }

        public static string GetItem(string pageName) {
            lock (historyDict) {
                // Returns null for an unknown page, which looks the same as a stored null value;
                // use HasItem to tell the two apart.
                if (!historyDict.ContainsKey(pageName)) {
                    return null;
                }
                return historyDict[pageName];
            }
        }

        public static void RemoveItem(string pageName) {
            lock (historyDict) {
                if (historyDict.ContainsKey(pageName)) {
                    historyDict.Remove(pageName);
                }
            }
        }

        public static bool HasItem(string pageName) {
            lock (historyDict) {
                return historyDict.ContainsKey(pageName);
            }
        }

    }

}
