/*
 * Keeps one registry per web session that maps integer indexes to drilldown set edit states, so an
 * index handed out in one request can be used to look the state up again later. The instance is
 * created in the session on first access. Set stores a state under a random index, Get retrieves
 * it, and the Remove overloads drop it by index or by state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataRepo.models;
using System.Web;
using System.Web.SessionState;

namespace eXPorter2Logic.drilldown
{
    public class DrilldownSetEditStateProvider
    {
        private static readonly string            sessionKey = "EXP_DrilldownSetEditStateProvider";
        private static Random random = new Random();

        private Dictionary<int, DrilldownSetEditState> dict = new Dictionary<int, DrilldownSetEditState>();

        private DrilldownSetEditStateProvider()
        {
        }

        /// <summary>
        /// Needs HttpContext.Current with session state enabled. The instance lives in the session
        /// under sessionKey, so each user session gets a separate dictionary.
        /// </summary>
        public static DrilldownSetEditStateProvider userInstance
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;

                DrilldownSetEditStateProvider instance = session[sessionKey] as DrilldownSetEditStateProvider;
                if (instance == null)
                {
                    instance = new DrilldownSetEditStateProvider();
                    session[sessionKey] = instance;
                }
                return instance;
            }
        }

        public DrilldownSetEditState Get(int stateIndex)
        {
            if(dict.ContainsKey(stateIndex)){
                return dict[stateIndex];
            }
            else{
                // A missing or already removed index raises NoDDEditStateException rather than
                // KeyNotFoundException.
                throw new NoDDEditStateException("DrilldownSetEditState stateIndex not found.");
            }
        }

        public void Remove(int stateIndex)
        {
            if (dict.ContainsKey(stateIndex))
            {
                dict.Remove(stateIndex);
            }
        }

        public void Remove(DrilldownSetEditState drilldownSetEditState)
        {
            if (dict.ContainsValue(drilldownSetEditState))
            {
                // Compares by reference; SingleOrDefault throws if the same state object is stored
                // under more than one index.
                var item = dict.Where(i => i.Value == drilldownSetEditState).SingleOrDefault();
                dict.Remove(item.Key);
            }
        }

        /// <summary>
        /// The index is random, not unique: a repeated value overwrites an existing state. The
        /// shared Random is locked across requests.
        /// </summary>
        public int Set(DrilldownSetEditState drilldownSetEditState)
        {
            int stateIndex;
            lock (random)
            {
                stateIndex = random.Next();
            }
            dict[stateIndex] = drilldownSetEditState;
            return stateIndex;
        }
    }
}
