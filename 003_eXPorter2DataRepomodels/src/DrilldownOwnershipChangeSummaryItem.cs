/*
 * Records one ownership change as a name with its new and old owner, all assigned only in the
 * constructor.
 */
using System;

namespace eXPorter2DataRepo.models
{
    [Serializable()]
    public class DrilldownOwnershipChangeSummaryItem
    {
        public string name { get; private set; }
        public string newOwner { get; private set; }
        public string oldOwner { get; private set; }

        /// <summary>
        /// The new owner comes before the old owner, and all three arguments are strings, so a call
        /// that swaps them still compiles.
        /// </summary>
        public DrilldownOwnershipChangeSummaryItem(string name, string newOwner, string oldOwner)
        {
            this.name = name;
            this.newOwner = newOwner;
            this.oldOwner = oldOwner;
        }
    }
}
