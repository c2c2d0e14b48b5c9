/*
 * Flattens a SecurityResult into rows by walking the user tree and then the group tree
 * depth-first. Each node is added before its children, and its row is built together with its
 * parent node, or with null for top-level nodes. For example, a root user node A with child B
 * gives row A with no reason, then row B with reason A.
 */
using System.Collections.Generic;
using eXPorter2DataRepo.models;

namespace eXPorter2DataRepo.models {
    public class SecurityResultSummary {
        public List<SecurityResultSummaryRow> rows { get; private set; }

        public SecurityResultSummary(SecurityResult securityResult) {
            rows = new List<SecurityResultSummaryRow>();
            ProcessUsers(securityResult.GetChildUsers(), null);
            ProcessGroups(securityResult.GetChildGroups(), null);
        }
        private void ProcessUsers(List<SecurityResultUser> securityResultUsers, SecurityResultUser reasonSecurityResultUser) {
            foreach (SecurityResultUser user in securityResultUsers) {
                this.rows.Add(SecurityResultSummaryRow.Create(user, reasonSecurityResultUser));
                ProcessUsers(user.childsUser, user);
            }
        }
        private void ProcessGroups(List<SecurityResultGroup> securityResultGroups, SecurityResultGroup reasonSecurityResultGroup) {
            foreach (SecurityResultGroup group in securityResultGroups) {
                this.rows.Add(SecurityResultSummaryRow.Create(group, reasonSecurityResultGroup));
                ProcessGroups(group.childsGroup, group);
            }
        }
    }
}
