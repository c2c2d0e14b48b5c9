/*
 * Wraps a public list of strings whose Add skips values already present, comparing
 * case-sensitively.
 */
using System;
using System.Collections.Generic;

namespace eXPorter2Utils
{
    public class DistinctListOfString
    {
        public List<string> list = new List<string>();

        public void Add(string item)
        {
            if (!list.Contains(item))
                list.Add(item);
        }
    }
}
