using System.Collections.Generic;

namespace eXPorter2WebApplication.WebLogic {

    public class History {

        private static Dictionary<string, string> historyDict = new Dictionary<string,string>();

        public static void AddItem(string pageName, string backAddress) {
            historyDict[pageName] = backAddress;
        }

        public static string GetItem(string pageName) {
            if (!historyDict.ContainsKey(pageName)) {
                return null;
            }
            return historyDict[pageName];
        }

        public static void RemoveItem(string pageName) {
            if (historyDict.ContainsKey(pageName)) {
                historyDict.Remove(pageName);
            } 
        }

        public static bool HasItem(string pageName) {
            return historyDict.ContainsKey(pageName);
        }

    }

}
