/*
 * Serializable record pairing a user name and a dictionary name with a list of EP names; the
 * constructor stores the given list reference itself.
 */
using System;
using System.Collections.Generic;

namespace eXPorter2Common
{
    [Serializable]
    public class COwnershipDictionaryDataItem
    {
        public string userName;
        public string dictName;
        public List<string> epNames;

        public COwnershipDictionaryDataItem(string userName, string dictName, List<string> epNames)
        {
            this.userName = userName;
            this.dictName = dictName;
            this.epNames = epNames;
        }
    }
}
