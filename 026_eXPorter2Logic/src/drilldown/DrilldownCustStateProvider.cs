/*
 * Keeps drilldown states for each user in the ASP.NET session, each one found by a random integer
 * index. The userInstance property creates one provider per session on first access and reuses it
 * after that. Set stores a state and returns its index, and Get, Has and Remove work from that
 * index or from the state object.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Web.SessionState;
using System.Web;

namespace eXPorter2Logic.drilldown
{
   public class DrilldownCustStateProvider
   {
      private static readonly string sessionKey = "EXP_DrilldownCustStateProvider";

      private DrilldownCustStateProvider()
      {
      }

      public static DrilldownCustStateProvider userInstance
      {
         get
         {
            // This needs a current request that has session state enabled.
            HttpSessionState session = HttpContext.Current.Session;
            DrilldownCustStateProvider instance = session[sessionKey] as DrilldownCustStateProvider;
            if (instance != null)
            {
               return instance;
            }
            instance = new DrilldownCustStateProvider();
            session[sessionKey] = instance;
            return instance;
         }
      }

      Dictionary<int, DrilldownCustState> dict = new Dictionary<int, DrilldownCustState>();
      /// <summary>
      /// This is static, so all sessions share it, and Set locks it because System.Random is not
      /// thread-safe.
      /// </summary>
      static Random random = new Random();
      public DrilldownCustState Get(int stateIndex)
      {
         if (dict.ContainsKey(stateIndex))
         {
            return dict[stateIndex];
         }
         else
         {
            // Callers can check Has first to avoid this exception.
            throw new NoDDEditStateException("DrilldownCustState stateIndex not found.");
         }
      }

      public bool Has(int stateIndex)
      {
         return dict.ContainsKey(stateIndex);
      }

      public void Remove(int stateIndex)
      {
         if (dict.ContainsKey(stateIndex))
         {
            dict.Remove(stateIndex);
         }
      }

      public void Remove(DrilldownCustState drilldownCustState)
      {
         if (dict.ContainsValue(drilldownCustState))
         {
            // Finds the entry by reference identity so that its key can be removed.
            KeyValuePair<int, DrilldownCustState> KVP = dict.Where(i => (object)i.Value == (object)drilldownCustState).SingleOrDefault();
            dict.Remove(KVP.Key);
         }
      }

      public int Set(DrilldownCustState drilldownCustState)
      {
         int stateIndex;
         lock (random)
         {
            // The result is a non-negative int below int.MaxValue, and drawing a key that already
            // exists overwrites its entry.
            stateIndex = random.Next();
         }
         dict[stateIndex] = drilldownCustState;
         return stateIndex;
      }
   }
}
