/*
 * Turns a directory search result set into a list of group objects, each holding only the first
 * value of the entry's name property. A null or empty collection gives an empty list, and entries
 * whose name is missing or empty are skipped.
 */
using System.Collections.Generic;
using System.DirectoryServices;

namespace eXPorter2Logic
{
    public class ADGroup
    {
        public string groupName { get; private set; }

        /// <summary>
        /// Private, so CreateList is the only way to build instances from outside the class.
        /// </summary>
        private ADGroup(string groupName)
        {
            this.groupName = groupName;
        }

        public static List<ADGroup> CreateList(SearchResultCollection groupCollection)
        {
            var groupList = new List<ADGroup>();

            if (groupCollection != null && groupCollection.Count > 0) {
                foreach (SearchResult searchRes in groupCollection) {

                    if (searchRes.Properties["name"] != null && searchRes.Properties["name"].Count > 0 && searchRes.Properties["name"][0] != null) {
                        var groupName = searchRes.Properties["name"][0].ToString();

                        if (!string.IsNullOrEmpty(groupName)) {
                            groupList.Add(new ADGroup(groupName));
                        }
                    }
                }
            }

            return groupList;
        }
    }
}
