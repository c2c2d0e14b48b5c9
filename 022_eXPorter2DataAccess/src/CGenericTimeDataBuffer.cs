/*
 * Caches items of type T under Int32 keys and evicts them on a timer. Each instance keeps three
 * dictionaries with the same key set: the items, the time each was last read or stored, and the
 * time each was stored. One mutex guards all three. AddToBuffer stamps both times, the
 * GetFromBuffer overloads refresh only the read time, and a background thread started by the
 * constructor wakes every five minutes to drop entries that have gone unread or were stored too
 * long ago. Every removal goes through ActualRemoveItem, so the three dictionaries always lose a
 * key together.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;

namespace eXPorter2DataAccess
{
    /// <summary>
    /// Class that can act as a buffer for datastructure. It will remove 
    /// items that are unused for some time form it self
    /// </summary>
    public class CGenericTimeDataBuffer<T>
    {
        /// <summary>
        /// An entry that has not been read or stored within this span is evicted at the next
        /// cleanup pass. Passes run only every TimeBetweenCleanUps, so an unread entry can stay for
        /// up to about that long after its last read.
        /// </summary>
        public static readonly System.TimeSpan MaxTimeForUnusedItemInBuffer = new TimeSpan(0, 1, 0); // last fecth + last request
        /// <summary>
        /// Caps an entry's age since it was stored, even if it is read all the time; reads do not
        /// reset this clock, and only AddToBuffer does.
        /// </summary>
        public static readonly System.TimeSpan MaxTimeForAnyItemInBuffer = new TimeSpan(0, 6, 0);  // last fecth, no matter what
        public static readonly System.TimeSpan TimeBetweenCleanUps = new TimeSpan(0, 5, 0);

        private Thread cleanUpThread;

        /// <summary>
        /// Guards dict, accessTimeDict and fetchTimeDict, and every public method and the cleanup
        /// thread take it first. A System.Threading.Mutex is owned by a thread, so each WaitOne
        /// must be matched by a ReleaseMutex on the same thread.
        /// </summary>
        private Mutex mutex = new Mutex();

        private Dictionary<Int32, T> dict = new Dictionary<Int32, T>();
        private Dictionary<Int32, DateTime> accessTimeDict = new Dictionary<Int32, DateTime>();
        private Dictionary<Int32, DateTime> fetchTimeDict = new Dictionary<Int32, DateTime>();

        /// <summary>
        /// Each instance starts its own cleanup thread, which loops forever. Marking it as a
        /// background thread lets the process exit without waiting for it.
        /// </summary>
        public CGenericTimeDataBuffer()
        {
            cleanUpThread = new Thread(CleanUp);
            cleanUpThread.Name = "Buffer cleanup";
            cleanUpThread.Priority = ThreadPriority.Lowest;
            cleanUpThread.IsBackground = true;
            cleanUpThread.Start();
        }

        /// <summary>
        /// Stores item under index and restarts both clocks for that key. A null item is ignored,
        /// so nothing is stored and the existing entry and its times stay as they were. If an item
        /// that is not Equals to the new one already sits under the key, the old entry and its
        /// times are removed first; an equal item just gets fresh times.
        /// </summary>
        public void AddToBuffer(T item, Int32 index)
        {
            mutex.WaitOne();
            if (item != null)
            {
                if (dict.ContainsKey(index))
                {
                    if (!dict[index].Equals(item))
                    {
                        ActualRemoveItem(index);
                    }
                }

                SetFetchTime(index);
                dict[index] = item;
            }
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Returns the item and refreshes its read time. On a miss it returns default(T) and
        /// records nothing.
        /// </summary>
        public T GetFromBuffer(Int32 index)
        {
            mutex.WaitOne();
            T findRes;
            if (dict.ContainsKey(index))
            {
                findRes = dict[index];
                SetLastAccessTime(index);
                mutex.ReleaseMutex();
                return findRes;
            }
            mutex.ReleaseMutex();
            return default(T);
        }

        /// <summary>
        /// Batch lookup that returns the found items in the order of indexes. It also removes each
        /// found index from the caller's list, so afterwards that list holds only the misses.
        /// Example: indexes [3,7,9] with only 7 buffered returns [item7] and leaves [3,9]. A null
        /// or empty list returns null rather than an empty list.
        /// </summary>
        public List<T> GetFromBuffer(List<Int32> indexes)
        {
            if (indexes != null && indexes.Count > 0)
            {
                List<T> result = new List<T>();
                mutex.WaitOne();
                for (var i = 0; i < indexes.Count; i++)
                {
                    var index = indexes[i];
                    if (dict.ContainsKey(index))
                    {
                        T findRes = dict[index];
                        SetLastAccessTime(index);
                        result.Add(findRes);
                        // List.Remove deletes the first occurrence of the value, which is this
                        // slot because any earlier equal value was already found and removed. The
                        // i-- makes the loop look again at the element that has shifted into slot
                        // i.
                        indexes.Remove(index);
                        i--;
                    }
                }
                mutex.ReleaseMutex();
                return result;
            }
            return null;

        }

        /// <summary>
        /// Copies all buffered values under the mutex, so the caller can enumerate the result while
        /// the buffer changes. Read times are not refreshed.
        /// </summary>
        public List<T> GetAllFromBuffer()
        {
            mutex.WaitOne();
            List<T> result = new List<T>();
            IEnumerator<T> it = (IEnumerator<T>)dict.Values.GetEnumerator();
            while (it.MoveNext())
            {
                result.Add(it.Current);
            }
            mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Empties the buffer one key at a time through ActualRemoveItem. A fresh enumerator is
        /// taken on each pass because removing a key invalidates any enumerator over the
        /// dictionary. On an empty buffer the body runs once and does nothing.
        /// </summary>
        public void Clear()
        {
            mutex.WaitOne();
            do
            {
                Dictionary<Int32, T>.Enumerator f = dict.GetEnumerator();
                if (dict.Keys.Count > 0)
                {
                    f.MoveNext();
                    ActualRemoveItem(f.Current.Key);
                }
            } while (dict.Keys.Count > 0);
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Removes the listed keys and skips any that are not present. The finally releases the
        /// mutex even if the foreach throws, for example on a null array.
        /// </summary>
        public void Clear(Int32[] indexes)
        {
            mutex.WaitOne();
            try
            {
                foreach (Int32 index in indexes)
                {
                    if (dict.ContainsKey(index))
                    {
                        ActualRemoveItem(index);
                    }
                }
            }
            finally
            {
                mutex.ReleaseMutex();
            }
        }

        private void SetLastAccessTime(Int32 index)
        {
            accessTimeDict[index] = DateTime.Now;
        }

        /// <summary>
        /// Setting the read time here as well keeps accessTimeDict and fetchTimeDict on the same
        /// keys. CleanUp relies on that when it reads fetchTimeDict for every key of
        /// accessTimeDict.
        /// </summary>
        private void SetFetchTime(Int32 index)
        {
            fetchTimeDict[index] = DateTime.Now;
            SetLastAccessTime(index);
        }

        /// <summary>
        /// Eviction loop run by the cleanup thread. Keys are collected first and removed after the
        /// scan, because removing during the foreach over accessTimeDict.Keys would invalidate it.
        /// Example: an item stored at 0:00 and last read at 4:30 survives a pass at 5:00 (30 s
        /// unread, 5 min old) but is dropped at 10:00 (5.5 min unread). The mutex is held for the
        /// whole pass, so readers and writers wait during it.
        /// </summary>
        private void CleanUp()
        {

            DateTime now;
            while (true)
            {
                Thread.Sleep(TimeBetweenCleanUps);

                mutex.WaitOne();
                //Remove all unused items
                List<Int32> toRemove = new List<Int32>();
                foreach (Int32 index in accessTimeDict.Keys)
                {
                    now = DateTime.Now;
                    if (now.Subtract(accessTimeDict[index]) >= MaxTimeForUnusedItemInBuffer)
                    {
                        //it has been unused for to long!
                        toRemove.Add(index);
                    }
                    else if (DateTime.Now.Subtract(fetchTimeDict[index]) >= MaxTimeForAnyItemInBuffer)
                    {
                        //Has been in here for to long! It may no longer be valid!
                        toRemove.Add(index);
                    }
                }

                //Remove the old ones
                foreach (Int32 index2 in toRemove)
                {
                    ActualRemoveItem(index2);
                }
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Removes the item. Assumes that the mutex is owned!
        /// </summary>
        /// <param name="index"></param>
        private void ActualRemoveItem(Int32 index)
        {
            T tmp;
            accessTimeDict.Remove(index);
            fetchTimeDict.Remove(index);
            tmp = dict[index];
            dict.Remove(index);
        }
    }
}
