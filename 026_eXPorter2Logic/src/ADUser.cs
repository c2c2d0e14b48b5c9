/*
 * Builds a list of user objects from directory search results, copying the first value of each
 * entry's name, mail, sAMAccountName and memberOf properties. The private constructor makes
 * CreateList the sole factory for callers outside the class.
 */
using System.Collections.Generic;
using System.DirectoryServices;
namespace eXPorter2Logic
{
    public class ADUser
    {
        public string name { get; private set; }
        public string email { get; private set; }
        public string login { get; private set; }
        public string memberOf { get; private set; }

        private ADUser(string name, string email, string login, string memberOf)
        {
            this.name = name;
            this.email = email;
            this.login = login;
            this.memberOf = memberOf;
        }

        public static List<ADUser> CreateList(SearchResultCollection userCollection)
        {
            var userList = new List<ADUser>();

            if (userCollection != null && userCollection.Count > 0) {
                // Each property passes the same three checks before ToString: the collection is
                // present, it is non-empty, and its first value is non-null. If any check fails,
                // that field stays null.
                foreach (SearchResult searchRes in userCollection) {
                    string name = null;
                    if (searchRes.Properties["name"] != null && searchRes.Properties["name"].Count > 0 && searchRes.Properties["name"][0] != null) {
                        name = searchRes.Properties["name"][0].ToString();
                    }

                    string email = null;
                    if (searchRes.Properties["mail"] != null && searchRes.Properties["mail"].Count > 0 && searchRes.Properties["mail"][0] != null) {
                        email = searchRes.Properties["mail"][0].ToString();
                    }

                    string login = null;
                    if (searchRes.Properties["sAMAccountName"] != null && searchRes.Properties["sAMAccountName"].Count > 0 && searchRes.Properties["sAMAccountName"][0] != null) {
                        login = searchRes.Properties["sAMAccountName"][0].ToString();
                    }

                    // Only the first memberOf value is kept, so a user in several groups carries
                    // just one group entry here.
                    string memberOf = null;
                    if (searchRes.Properties["memberOf"] != null && searchRes.Properties["memberOf"].Count > 0 && searchRes.Properties["memberOf"][0] != null) {
                        memberOf = searchRes.Properties["memberOf"][0].ToString();
                    }

                    // Only the name decides inclusion: an entry with no name is dropped even if it
                    // has a login, while email, login and memberOf may be null in the entries that
                    // are kept.
                    if (!string.IsNullOrEmpty(name)) {
                        userList.Add(new ADUser(name, email, login, memberOf));
                    }
                }
            }

            return userList;
        }
    }
}
