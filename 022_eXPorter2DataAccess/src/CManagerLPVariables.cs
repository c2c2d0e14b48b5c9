/*
 * Loads the variable table for a named LP and caches it in CLPBuffer.LPVariables, using a shared
 * static Mutex so concurrent callers fetch a missing entry only once. Reads take the lock only on
 * a cache miss. Clearing drops one name's entry and can run inside or outside that lock.
 * Scheduled-instance variables bypass the cache and are queried on every call.
 */
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using System.Threading;

namespace eXPorter2DataAccess
{
    public class CManagerLPVariables
    {
        public static ds1.LPVariableDataTable GetLPVariables(string lpName)
        {
            ds1.LPVariableDataTable tLPVariables = CLPBuffer.LPVariables.GetFromBuffer(lpName);
            // The first check runs without the lock so cache hits never wait; the second check
            // inside the lock covers a thread that filled the entry while this one was waiting.
            if (tLPVariables == null)
            {
                lpVariableMutex.WaitOne();
                try
                {
                    tLPVariables = CLPBuffer.LPVariables.GetFromBuffer(lpName);                    
                    if (tLPVariables == null)
                    {
                        tLPVariables = FetchLPVariables(lpName);
                        CLPBuffer.LPVariables.AddToBuffer(tLPVariables, lpName);
                    }
                }
                finally
                {
                    lpVariableMutex.ReleaseMutex();
                }
            }
            return tLPVariables;
        }
        private static ds1.LPVariableDataTable FetchLPVariables(string lpName)
        {
            using (LPVariableTableAdapter ad = AdapterManager.Create<LPVariableTableAdapter>())
            {
                ds1.LPVariableDataTable td = ad.GetDataByLPName(lpName);
                return td;
            }
        }

        /// <summary>
        /// Public so outside code can hold it across several steps and then call
        /// ClearLPVariablesBuffer with useMutex false.
        /// </summary>
        public static Mutex lpVariableMutex = new Mutex();

        /// <summary>
        /// Pass useMutex false only when the calling thread already holds lpVariableMutex. Only the
        /// entry for lpName is removed.
        /// </summary>
        public static void ClearLPVariablesBuffer(bool useMutex, string lpName)
        {
            if (useMutex) lpVariableMutex.WaitOne();
            CLPBuffer.LPVariables.Clear(new[] { lpName });
            if (useMutex) lpVariableMutex.ReleaseMutex();            
        }


        //--------------------------

        public static Mutex scheduledLPVariableMutex = new Mutex();

        /// <summary>
        /// Not cached: each call runs the query again and returns a new table.
        /// </summary>
        public static ds1.ScheduleInstLPVariableDataTable GetScheduledLPVariables(int idScheduleInst)
        {
            using (ScheduleInstLPVariableTableAdapter ad = AdapterManager.Create<ScheduleInstLPVariableTableAdapter>())
            {
                ds1.ScheduleInstLPVariableDataTable td = ad.GetDataByIDScheduleInst(idScheduleInst);
                return td;
            }

        }
        

    }
}
