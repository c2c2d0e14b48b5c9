/*
 * Read-only result types for a scorecard ownership change: a summary holds a list of per-scorecard
 * items together with a SecurityResultSummary, and each item records a name with its new and old
 * owner.
 */
using System.Collections.Generic;

namespace eXPorter2DataRepo.models
{
    public class ScorecardOwnershipChangeSummary
    {
        public List<ScorecardOwnershipChangeSummaryItem> items { get; private set; }
        public SecurityResultSummary securityResultSummary { get; private set; }
        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later changes made through that
        /// list show in items; null arguments are stored as given.
        /// </summary>
        public ScorecardOwnershipChangeSummary(List<ScorecardOwnershipChangeSummaryItem> items, SecurityResultSummary securityResultSummary)
        {
            this.items = items;
            this.securityResultSummary = securityResultSummary;
        }
    }

    public class ScorecardOwnershipChangeSummaryItem
    {
        public string name { get; private set; }
        public string newOwner { get; private set; }
        public string oldOwner { get; private set; }

        public ScorecardOwnershipChangeSummaryItem(string name, string newOwner, string oldOwner) 
        {
            this.name = name;
            this.newOwner = newOwner;
            this.oldOwner = oldOwner;
        }
    }
}
