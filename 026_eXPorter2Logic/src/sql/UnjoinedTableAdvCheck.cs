/*
 * Decides whether a set of table links leaves any table unreachable, treating each key-to-value
 * pair as a two-way link and walking the graph from one table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataRepo;
using eXPorter2DataSets;

namespace eXPorter2Logic.sql
{
    internal class UnjoinedTableAdvCheck
    {
        /// <summary>
        /// Builds an undirected adjacency map, then walks it depth-first from the first key,
        /// removing each visited node; anything left was not reached. For example, {A:[B], C:[D]}
        /// leaves C and D, so it returns true, while {A:[B,C]} empties the map and returns false.
        /// An empty input makes First throw InvalidOperationException.
        /// </summary>
        public bool HasUnjoindTables(Dictionary<string, List<string>> dict)
        {
            var dictAll = new Dictionary<string, List<string>>();

            foreach (KeyValuePair<string, List<string>> entry in dict)
            {
                var key = entry.Key;
                var values = entry.Value;
                foreach (var value in values)
                {
                    AddEntry(dictAll, key, value);
                    AddEntry(dictAll, value, key);
                }
            }

            var stack = new Stack<string>();
            var key2 = dictAll.First().Key;
            stack.Push(key2);
            while (stack.Count > 0)
            {
                var value = stack.Pop();
                // A node that was already removed is skipped, which ends cycles such as A to B and
                // back to A.
                if (dictAll.ContainsKey(value))
                {
                    var values = dictAll[value];
                    foreach (var childValue in values)
                    {
                        stack.Push(childValue);
                    }

                    dictAll.Remove(value);
                }
            }

            return dictAll.Count > 0;
        }

        private void AddEntry(Dictionary<string, List<string>> dictAll, string value, string childValue)
        {
            List<string> resultChilds;
            if (dictAll.ContainsKey(value))
                resultChilds = dictAll[value];
            else
            {
                resultChilds = new List<string>();
                dictAll[value] = resultChilds;
            }
            // Repeated pairs add no extra edges.
            if (!resultChilds.Contains(childValue))
                resultChilds.Add(childValue);
        }
    }
}
