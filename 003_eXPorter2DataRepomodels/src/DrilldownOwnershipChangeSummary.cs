/*
 * Holds a list of ownership change items together with a SecurityResultSummary. The private
 * setters mean only the constructor assigns the two values, and it stores the list reference as
 * passed rather than copying it.
 */
using System;
using System.Collections.Generic;

namespace eXPorter2DataRepo.models
{
    [Serializable()]
    public class DrilldownOwnershipChangeSummary
    {
        public List<DrilldownOwnershipChangeSummaryItem> items { get; private set; }
        public SecurityResultSummary securityResultSummary { get; private set; }

        public DrilldownOwnershipChangeSummary(List<DrilldownOwnershipChangeSummaryItem> items, SecurityResultSummary securityResultSummary)
        {
            this.items = items;
            this.securityResultSummary = securityResultSummary;
        }
    }
}
