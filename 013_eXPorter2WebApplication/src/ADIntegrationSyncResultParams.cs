/*
 * Reads the integer storeIdx from the request and turns the user and group lists produced by an AD
 * synchronization into flat rows for display. Gather succeeds only when storeIdx is present and
 * parses, so a caller can use storeIdx only after a true result. ADUserDisplayItem and
 * ADGroupDisplayItem are built only through their static CreateList methods. Added entries get a
 * null message, already-present entries get the text "Already present", and failed users carry
 * their own error text.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class ADIntegrationSyncResultParams : IGather
    {
        /// <summary>
        /// Set only by a successful Gather; it stays 0 when Gather returns false.
        /// </summary>
        public int storeIdx { get; private set; }

        public bool Gather()
        {
            string argStoreIdx = WebUtils.Request("storeIdx");
            int idx;
            if (argStoreIdx != null && argStoreIdx.Trim() != String.Empty && int.TryParse(argStoreIdx, out idx))
            {
                storeIdx = idx;
                return true;
            }
            return false;
        }
    }

    internal class ADUserDisplayItem
    {
        public string userName { get; private set; }
        public string email { get; private set; }
        public string message { get; private set; }

        private ADUserDisplayItem(string userName, string email, string message)
        {
            this.userName = userName;
            this.email = email;
            this.message = message;
        }

        /// <summary>
        /// Rows keep input order: all added users first, then all already-present ones. Both lists
        /// must be non-null, since each is enumerated directly.
        /// </summary>
        public static List<ADUserDisplayItem> CreateList(
            List<ADUser> adUsersAdded, List<ADUser> adUsersAlreadyPresent)
        {
            var items = new List<ADUserDisplayItem>();

            foreach (var u in adUsersAdded)
            {
                items.Add(new ADUserDisplayItem(u.name, u.email, null));
            }

            foreach (var u in adUsersAlreadyPresent)
            {
                items.Add(new ADUserDisplayItem(u.name, u.email, "Already present"));
            }

            return items;
        }

        /// <summary>
        /// Each dictionary entry becomes one row whose message is that user's error text. Row order
        /// follows the dictionary's enumeration order.
        /// </summary>
        public static List<ADUserDisplayItem> CreateList(
            Dictionary<ADUser, string> errorDict)
        {
            var items = new List<ADUserDisplayItem>();

            foreach (var pair in errorDict)
            {
                ADUser u = pair.Key;
                string msg = pair.Value;
                items.Add(new ADUserDisplayItem(u.name, u.email, msg));
            }

            return items;
        }
    }

    internal class ADGroupDisplayItem
    {
        public string usergroupName { get; private set; }
        public string message { get; private set; }

        private ADGroupDisplayItem(string usergroupName, string message)
        {
            this.usergroupName = usergroupName;
            this.message = message;
        }

        public static List<ADGroupDisplayItem> CreateList(
            List<ADGroup> adGroupsAdded, List<ADGroup> adGroupsAlreadyPresent)
        {
            var items = new List<ADGroupDisplayItem>();

            foreach (var ug in adGroupsAdded)
            {
                items.Add(new ADGroupDisplayItem(ug.groupName, null));
            }

            foreach (var ug in adGroupsAlreadyPresent)
            {
                items.Add(new ADGroupDisplayItem(ug.groupName, "Already present"));
            }

            return items;
        }
    }
}
