/*
 * Keeps a per-session map from random integer keys to ChartPreviewData objects. userInstance
 * creates one provider the first time it is used in an ASP.NET session and stores it in the
 * session under a fixed key. Set stores an object and returns its key, Get looks a key up and
 * throws if it is missing, and the two Remove overloads delete an entry by key or by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Web;

namespace eXPorter2Logic.drilldown {
    public class ChartPreviewDataProvider {
        private ChartPreviewDataProvider(){}

        private static readonly string sessionKey = "EXP_ChartPreviewDataProvider";
        /// <summary>
        /// One static generator is shared by every session's provider, which is why Set takes a
        /// lock around it.
        /// </summary>
        private static Random random = new Random();

        public static ChartPreviewDataProvider userInstance {
            get {
                var session = HttpContext.Current.Session;
                ChartPreviewDataProvider instance = session[sessionKey] as ChartPreviewDataProvider;
                if(instance == null) {
                    instance = new ChartPreviewDataProvider();
                    session[sessionKey] = instance;
                }
                return instance;
            }
        }

        private Dictionary<int, ChartPreviewData> dict = new Dictionary<int, ChartPreviewData>();

        /// <summary>
        /// An unknown index throws instead of returning null.
        /// </summary>
        public ChartPreviewData Get(int previewIdx) {
            if(dict.ContainsKey(previewIdx)) {
                return dict[previewIdx];
            }
            throw new Exception("ChartPreviewData previewIdx not found.");
        }

        /// <summary>
        /// An unknown key is ignored.
        /// </summary>
        public void Remove(int previewIdx) {
            if(dict.ContainsKey(previewIdx)) {
                dict.Remove(previewIdx);
            }
        }

        public void Remove(ChartPreviewData chartPreviewData) {
            if(dict.ContainsValue(chartPreviewData)) {
                // Casting both sides to object makes this a reference comparison.
                var item = dict.Where(i => (object)i.Value == (object)chartPreviewData).SingleOrDefault();
                dict.Remove(item.Key);
            }
        }

        public int Set(ChartPreviewData chartPreviewData){
            int idx;
            lock(random) {
                idx = random.Next();
            }
            // The indexer assignment replaces any entry already stored under the same key.
            dict[idx] = chartPreviewData;
            return idx;
        }
    }
}
