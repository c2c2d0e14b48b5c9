/*
 * Caches items under string keys and evicts them from a background thread after a set time. Three
 * dictionaries are kept under the same keys: the items, each key's last access time, and the time
 * each item was stored. Every public method and the cleanup loop work under the one instance
 * mutex, so the three stay in step. Reads refresh only the access time, while storing refreshes
 * both. An entry goes once it has been unread too long or stored too long, with both limits and
 * the sweep interval taken from the static settings of CGenericTimeDataBuffer<T>.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using eXPorter2DataSets;
using eXPorter2Utils;

namespace eXPorter2DataAccess
{
    /// <summary>
    /// A cache keyed by string. Each instance starts a cleanup thread that never ends; it is a
    /// background thread, so it does not keep the process running.
    /// </summary>
    public class CGenericTimeDataBuffer_string<T>
    {
        #region Private Members
        private Thread cleanUpThread;

        private Mutex mutex = new Mutex();
        private Dictionary<string, T> dict = new Dictionary<string, T>();
        /// <summary>
        /// CleanUp walks these keys and looks each one up in fetchTimeDict, so both time
        /// dictionaries must hold exactly the keys of dict.
        /// </summary>
        private Dictionary<string, DateTime> accessTimeDict = new Dictionary<string, DateTime>();
        private Dictionary<string, DateTime> fetchTimeDict = new Dictionary<string, DateTime>();
        #endregion

        #region Constructor
        public CGenericTimeDataBuffer_string()
        {
            cleanUpThread = new Thread(CleanUp);
            cleanUpThread.Name = "Buffer cleanup";
            cleanUpThread.Priority = ThreadPriority.Lowest;
            cleanUpThread.IsBackground = true;
            cleanUpThread.Start();
        }
        #endregion

        public void AddToBuffer(T item, string index)
        {
            mutex.WaitOne();
            // A null item is ignored, so null never enters the cache and a null read back always
            // means a miss.
            if (item != null)
            {
                if (dict.ContainsKey(index))
                {
                    // A different item under the same key drops the old entry and its times first;
                    // an Equal item is kept, but its fetch time still restarts below, which
                    // extends its life.
                    if (!dict[index].Equals(item))
                    {
                        // Remove buffer and re-add
                        ActualRemoveItem(index);
                    }
                }

                SetFetchTime(index);
                dict[index] = item;
            }
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// On a miss this returns default(T), which is null for reference types. A hit refreshes
        /// only the access time, so an often-read item still expires by age.
        /// </summary>
        public T GetFromBuffer(string index)
        {
            mutex.WaitOne();
            if (dict.ContainsKey(index))
            {
                T rv = dict[index];
                SetLastAccessTime(index);
                mutex.ReleaseMutex();
                return rv;
            }
            mutex.ReleaseMutex();
            return default(T);
        }

        /// <summary>
        /// Changes the caller's list: every key found is removed from it, leaving only the misses.
        /// For [a, b, c] with a and c buffered it returns [item a, item c] and leaves [b]. A null
        /// or empty list returns null, not an empty list.
        /// </summary>
        public List<T> GetFromBuffer(List<string> indexes)
        {
            if (indexes != null && indexes.Count > 0)
            {
                List<T> rv = new List<T>();
                mutex.WaitOne();
                for (int i = 0; i < indexes.Count; i++)
                {
                    string index = indexes[i];
                    if (dict.ContainsKey(index))
                    {
                        T val = dict[index];
                        SetLastAccessTime(index);
                        rv.Add(val);
                        indexes.Remove(index);
                        // The removal shifts the next key into slot i, so the counter steps back
                        // to check that slot.
                        i--;
                    }
                }
                mutex.ReleaseMutex();
                return rv;
            }
            return null;
        }

        /// <summary>
        /// Returns a copy, so it can be iterated after the mutex is released; access times are not
        /// refreshed.
        /// </summary>
        public List<T> GetAllFromBuffer()
        {
            mutex.WaitOne();
            List<T> rv = new List<T>();
            IEnumerator<T> rvEnum = dict.Values.GetEnumerator();
            while (rvEnum.MoveNext())
            {
                rv.Add(rvEnum.Current);
            }
            mutex.ReleaseMutex();
            return rv;
        }

        /// <summary>
        /// Takes the buffer's own mutex, so it does not race with AddToBuffer or the cleanup
        /// thread.
        /// </summary>
        public void Clear()
        {
            mutex.WaitOne();
            // Using do-while due to iterator aggregate is being modified while using it.
            do
            {
                if (dict.Keys.Count > 0)
                {
                    var enm = dict.GetEnumerator();
                    enm.MoveNext();
                    ActualRemoveItem(enm.Current.Key);
                }
            } while (dict.Keys.Count > 0);
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Missing keys are skipped. Like Clear(), this runs under the buffer's own mutex.
        /// </summary>
        public void Clear(string[] indexes)
        {
            mutex.WaitOne();
            foreach (string index in indexes)
            {
                if (dict.ContainsKey(index))
                {
                    ActualRemoveItem(index);
                }
            }
            mutex.ReleaseMutex();
        }

        private void SetLastAccessTime(string index)
        {
            accessTimeDict[index] = DateTime.Now;
        }

        /// <summary>
        /// Storing counts as an access, so a new entry has both times and CleanUp finds it in both
        /// dictionaries.
        /// </summary>
        private void SetFetchTime(string index)
        {
            fetchTimeDict[index] = DateTime.Now;
            SetLastAccessTime(index);
        }

        /// <summary>
        /// Each sweep holds the mutex, so callers wait until it ends. Keys are gathered first,
        /// since removing from accessTimeDict while enumerating its keys would throw.
        /// </summary>
        private void CleanUp()
        {
            while (true)
            {
                Thread.Sleep(CGenericTimeDataBuffer<T>.TimeBetweenCleanUps);
                mutex.WaitOne();
                List<string> removeObjects = new List<string>();

                foreach (string index in accessTimeDict.Keys)
                {
                    TimeSpan span; DateTime now = DateTime.Now;
                    span = now.Subtract(accessTimeDict[index]);
                    // With limits of, say, 10 and 60 minutes, an item read every minute passes
                    // this test but is still removed 60 minutes after it was stored.
                    if (span >= CGenericTimeDataBuffer<T>.MaxTimeForUnusedItemInBuffer)
                    {
                        removeObjects.Add(index);
                    }
                    else
                    {
                        span = DateTime.Now.Subtract(fetchTimeDict[index]);
                        if (span >= CGenericTimeDataBuffer<T>.MaxTimeForAnyItemInBuffer)
                        {
                            removeObjects.Add(index);
                        }
                    }
                }

                foreach (string index in removeObjects)
                {
                    ActualRemoveItem(index);
                }
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// The caller must hold the mutex, and the key must be in dict or the indexer throws; each
        /// caller checks ContainsKey or takes the key from dict or accessTimeDict.
        /// </summary>
        private void ActualRemoveItem(string index)
        {
            accessTimeDict.Remove(index);
            fetchTimeDict.Remove(index);

            var item = dict[index];
            dict.Remove(index);
        }
    }
}
