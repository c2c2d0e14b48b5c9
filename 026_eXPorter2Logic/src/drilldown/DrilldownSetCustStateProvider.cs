using System.Collections.Generic;
using System;
using System.Linq;
using System.Web.SessionState;
using System.Web;

namespace eXPorter2Logic.drilldown
{
   /// <summary>
   /// Keeps drilldown set customisation states for the current user, keyed by a random integer
   /// index. One instance lives in each web session.
   /// </summary>
   public class DrilldownSetCustStateProvider
   {
      private static readonly string sessionKey = "EXP_DrilldownSetCustStateProvider";
      static Random random = new Random();
      Dictionary<int, DrilldownSetCustState> dict = new Dictionary<int, DrilldownSetCustState>();

      private DrilldownSetCustStateProvider()
      {
      }

      public static DrilldownSetCustStateProvider userInstance
      {
         get
         {
            HttpSessionState session = HttpContext.Current.Session;
            DrilldownSetCustStateProvider instance = session[sessionKey] as DrilldownSetCustStateProvider;
            if (instance == null)
            {
               instance = new DrilldownSetCustStateProvider();
               session[sessionKey] = instance;
            }
            return instance;
         }
      }

      public DrilldownSetCustState Get(int stateIndex)
      {
         if (dict.ContainsKey(stateIndex))
            return dict[stateIndex];
         throw new NoDDEditStateException("DrilldownSetCustState stateIndex not found.");
      }

      public void Remove(DrilldownSetCustState drilldownSetCustState)
      {
         if (dict.ContainsValue(drilldownSetCustState))
         {
            KeyValuePair<int, DrilldownSetCustState> KVP = dict.Where(i => i.Value == drilldownSetCustState).SingleOrDefault();
            dict.Remove(KVP.Key);
         }
      }

      public int Set(DrilldownSetCustState drilldownSetCustState)
      {
         int stateIndex;
         lock (random)
         {
            stateIndex = random.Next();
         }
         dict[stateIndex] = drilldownSetCustState;
         return stateIndex;
      }
   }
}
