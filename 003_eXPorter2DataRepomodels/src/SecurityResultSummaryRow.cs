/*
 * Turns security results into uniform, read-only display rows. Create has two overloads, one for a
 * user result and one for a usergroup result. Each one calls the matching Parse to get the object
 * type label, object name, grantee name, action and message. When a reason result is also passed,
 * it is parsed the same way and reduced to a one-line parentRow text. The user overload fills
 * username and leaves groupname null; the group overload does the reverse, so a row never carries
 * both.
 */
using System;


namespace eXPorter2DataRepo.models
{
    /// <summary>
    /// Every property has a private setter and the constructor is private, so rows come only from
    /// the two Create methods and do not change afterwards.
    /// </summary>
    public class SecurityResultSummaryRow
    {
        public string objType { get; private set; }
        public string objName { get; private set; }
        public string username { get; private set; }
        public string groupname { get; private set; }
        public string action { get; private set; }
        /// <summary>
        /// Null when Create received no reason result; otherwise the one-line summary of that
        /// reason.
        /// </summary>
        public string parentRow { get; private set; }
        /// <summary>
        /// Copied unchanged from the parsed result's msgCannot, whether or not it is null.
        /// </summary>
        public string msgCannot { get; private set; }

        private SecurityResultSummaryRow(string objType, string objName, string username, string groupname, string action, string parentRow, string msgCannot)
        {
            this.objType = objType;
            this.objName = objName;
            this.username = username;
            this.groupname = groupname;
            this.action = action;
            this.parentRow = parentRow;
            this.msgCannot = msgCannot;
        }

        /// <summary>
        /// Builds a user row. If securityResultUser has none of its object references set, Parse
        /// throws before any row exists, and a null reason is allowed.
        /// </summary>
        public static SecurityResultSummaryRow Create(SecurityResultUser securityResultUser, SecurityResultUser reasonSecurityResultUser)
        {
            string objType, objName, username, action, msgCannot;
            Parse(securityResultUser, out objType, out objName, out username, out action, out msgCannot);
            string parentRow = null;
            // Only the reason's type, name, action and user go into the text; its message is
            // parsed but left out. For example, a reason of type "KPI", name "Margin", action A
            // and user "u1" gives "KPI 'Margin', action A, User 'u1'".
            if (reasonSecurityResultUser != null)
            {
                string pObjType, pObjName, pUsername, pAction, pMsgCannot;
                Parse(reasonSecurityResultUser, out pObjType, out pObjName, out pUsername, out pAction, out pMsgCannot);
                parentRow = String.Format("{0} '{1}', action {2}, User '{3}'", pObjType, pObjName, pAction, pUsername);
            }
            return new SecurityResultSummaryRow(objType, objName, username, null, action, parentRow, msgCannot);
        }

        /// <summary>
        /// Group counterpart of the user overload. The reason must also be a group result, so a
        /// user reason can't explain a group row. The summary ends in "User Group '...'" instead of
        /// "User '...'".
        /// </summary>
        public static SecurityResultSummaryRow Create(SecurityResultGroup securityResultGroup, SecurityResultGroup reasonSecurityResultGroup)
        {
            string objType, objName, groupname, action, msgCannot;
            Parse(securityResultGroup, out objType, out objName, out groupname, out action, out msgCannot);
            string parentRow = null;
            if (reasonSecurityResultGroup != null)
            {
                string pObjType, pObjName, pGroupame, pAction, pMsgCannot;
                Parse(reasonSecurityResultGroup, out pObjType, out pObjName, out pGroupame, out pAction, out pMsgCannot);
                parentRow = String.Format("{0} '{1}', action {2}, User Group '{3}'", pObjType, pObjName, pAction, pGroupame);
            }
            return new SecurityResultSummaryRow(objType, objName, null, groupname, action, parentRow, msgCannot);
        }

        /// <summary>
        /// Checks the reference fields in a fixed order and takes the first non-null one, so if
        /// both userDict and userKpi were set the row would be labelled "Dictionary". Action and
        /// message are copied before the checks, and the type, name and grantee all come from the
        /// same chosen field.
        /// </summary>
        private static void Parse(SecurityResultUser securityResultUser, out string objType, out string objName, out string username, out string action, out string msgCannot)
        {
            action = securityResultUser.action;
            msgCannot = securityResultUser.msgCannot;
            if (securityResultUser.userDict != null)
            {
                objType = "Dictionary";
                objName = securityResultUser.userDict.DictName;
                username = securityResultUser.userDict.UserName;
            }
            else if (securityResultUser.userEP != null)
            {
                objType = "EP";
                // EP names are not unique on their own here, so the dictionary name is appended,
                // e.g. EPName "Sales" and DictName "Orders" give "Sales (Dictionary: Orders)".
                // Report and Report.EP must be non-null, or this throws NullReferenceException.
                objName = String.Format("{0} (Dictionary: {1})", securityResultUser.userEP.Report.EP.EPName, securityResultUser.userEP.Report.DictName);
                username = securityResultUser.userEP.UserName;
            }
            else if (securityResultUser.userLP != null)
            {
                objType = "LP";
                objName = securityResultUser.userLP.LPName;
                username = securityResultUser.userLP.UserName;
            }
            else if (securityResultUser.userDash != null)
            {
                objType = "Dashboard";
                objName = securityResultUser.userDash.DashboardName;
                username = securityResultUser.userDash.UserName;
            }
            else if (securityResultUser.userDrilldown != null)
            {
                objType = "Drilldown";
                // Drilldown, drilldown set, KPI and scorecard names are read through their
                // navigation property, which must be non-null, while dictionary, LP and dashboard
                // names come straight from the grant object.
                objName = securityResultUser.userDrilldown.Drilldown.Name;
                username = securityResultUser.userDrilldown.UserName;
            }
            else if (securityResultUser.userDrilldownSet != null)
            {
                objType = "Drilldown Set";
                objName = securityResultUser.userDrilldownSet.DrilldownSet.Name;
                username = securityResultUser.userDrilldownSet.UserName;
            }
            else if (securityResultUser.userKpi != null)
            {
                objType = "KPI";
                objName = securityResultUser.userKpi.Kpi.Name;
                username = securityResultUser.userKpi.UserName;
            }
            else if (securityResultUser.userScorecard != null)
            {
                objType = "Scorecard";
                objName = securityResultUser.userScorecard.Scorecard.Name;
                username = securityResultUser.userScorecard.UserName;
            }
            else
            {
                // Reached only when no reference field is set. A plain Exception is thrown, so
                // callers must pass a result that refers to one object.
                throw new Exception("Unknown SecurityResult type.");
            }
        }

        /// <summary>
        /// Same order and labels as the user Parse, with UsergroupName read instead of UserName.
        /// </summary>
        private static void Parse(SecurityResultGroup securityResultGroup, out string objType, out string objName, out string groupname, out string action, out string msgCannot)
        {
            action = securityResultGroup.action;
            msgCannot = securityResultGroup.msgCannot;
            if (securityResultGroup.groupDict != null)
            {
                objType = "Dictionary";
                objName = securityResultGroup.groupDict.DictName;
                groupname = securityResultGroup.groupDict.UsergroupName;
            }
            else if (securityResultGroup.groupEP != null)
            {
                objType = "EP";
                objName = String.Format("{0} (Dictionary: {1})", securityResultGroup.groupEP.Report.EP.EPName, securityResultGroup.groupEP.Report.DictName);
                groupname = securityResultGroup.groupEP.UsergroupName;
            }
            else if (securityResultGroup.groupLP != null)
            {
                objType = "LP";
                objName = securityResultGroup.groupLP.LPName;
                groupname = securityResultGroup.groupLP.UsergroupName;
            }
            else if (securityResultGroup.groupDash != null)
            {
                objType = "Dashboard";
                objName = securityResultGroup.groupDash.DashboardName;
                groupname = securityResultGroup.groupDash.UsergroupName;
            }
            else if (securityResultGroup.groupDrilldown != null)
            {
                objType = "Drilldown";
                objName = securityResultGroup.groupDrilldown.Drilldown.Name;
                groupname = securityResultGroup.groupDrilldown.UsergroupName;
            }
            else if (securityResultGroup.groupDrilldownSet != null)
            {
                objType = "Drilldown Set";
                objName = securityResultGroup.groupDrilldownSet.DrilldownSet.Name;
                groupname = securityResultGroup.groupDrilldownSet.UsergroupName;
            }
            else if (securityResultGroup.groupKpi != null)
            {
                objType = "KPI";
                objName = securityResultGroup.groupKpi.Kpi.Name;
                groupname = securityResultGroup.groupKpi.UsergroupName;
            }
            else if (securityResultGroup.groupScorecard != null)
            {
                objType = "Scorecard";
                objName = securityResultGroup.groupScorecard.Scorecard.Name;
                groupname = securityResultGroup.groupScorecard.UsergroupName;
            }
            else
            {
                // Thrown when a group result refers to no object; it carries the same message as
                // the user case.
                throw new Exception("Unknown SecurityResult type.");
            }
        }
    }
}
