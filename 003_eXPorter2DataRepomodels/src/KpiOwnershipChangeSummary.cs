/*
 * Bundles a list of items, each holding a name with a new and an old owner string, together with a
 * SecurityResultSummary. Every property has a private setter, so values are fixed by the
 * constructors.
 */
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2DataRepo.models {
    public class KpiOwnershipChangeSummary {
        public List<KpiOwnershipChangeSummaryItem> items { get; private set; }
        public SecurityResultSummary securityResultSummary { get; private set; }

        /// <summary>
        /// Keeps the caller's list reference as is rather than a copy, so later changes the caller
        /// makes to that list show through items.
        /// </summary>
        public KpiOwnershipChangeSummary(List<KpiOwnershipChangeSummaryItem> items, SecurityResultSummary securityResultSummary)
        {   
            this.items = items;
            this.securityResultSummary = securityResultSummary;
        }
    }
    public class KpiOwnershipChangeSummaryItem
    {
        public string name { get; private set; }
        public string newOwner { get; private set; }
        public string oldOwner { get; private set; }

        /// <summary>
        /// Both owner arguments are strings, so swapping newOwner and oldOwner at a call site still
        /// compiles.
        /// </summary>
        public KpiOwnershipChangeSummaryItem(string name, string newOwner, string oldOwner)
        {
            this.name = name;
            this.newOwner = newOwner;
            this.oldOwner = oldOwner;
        }
    }
}
