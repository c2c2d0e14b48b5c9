/*
 * Holds the outcome of security changes as trees of result nodes. SecurityResult is a root that
 * keeps user results and group results in two separate lists. Each SecurityResultUser or
 * SecurityResultGroup node records one link row, an action string and its own child nodes, so a
 * grant that cascades from a scorecard down to KPIs produces nested nodes. Nodes can only be
 * created through the static Granted, Revoked and NotRevoked factories, which have one overload
 * per link type. Every Child method skips null, so callers can pass whatever an assign call
 * returned. SecurityResultSummary reads the root through GetChildUsers and GetChildGroups.
 */
using System.Collections.Generic;
using eXPorter2DataRepo.models;

namespace eXPorter2DataRepo.models {
    /// <summary>
    /// Root container with no link of its own. Both lists start empty, so a root that never
    /// receives a child yields no summary rows.
    /// </summary>
    public class SecurityResult {
        /// <summary>
        /// These private auto-properties are reached only through the getters below.
        /// </summary>
        private List<SecurityResultUser> childsUser {
            get;
            set;
        }
        private List<SecurityResultGroup> childsGroup {
            get;
            set;
        }
        public SecurityResult() {
            childsUser = new List<SecurityResultUser>();
            childsGroup = new List<SecurityResultGroup>();
        }
        /// <summary>
        /// The overloads pick the list by argument type. A null argument, such as an assign call
        /// returns for a link that already existed, is silently ignored.
        /// </summary>
        public void Child(SecurityResultUser childSecurityResult) {
            if (childSecurityResult != null) childsUser.Add(childSecurityResult);
        }
        public void Child(SecurityResultGroup childSecurityResult) {
            if (childSecurityResult != null) childsGroup.Add(childSecurityResult);
        }
        /// <summary>
        /// Returns the live list, not a copy, so any change a caller makes alters this result.
        /// </summary>
        public List<SecurityResultUser> GetChildUsers() {
            return this.childsUser;
        }
        public List<SecurityResultGroup> GetChildGroups() {
            return this.childsGroup;
        }
    }

    /// <summary>
    /// A node for one user-level link. Each factory sets exactly one of the eight link properties
    /// and leaves the rest null, so a reader must check which one is filled to learn the link type.
    /// </summary>
    public class SecurityResultUser {
        /// <summary>
        /// Always one of the three values set by the factories: "granted", "revoked" or "not
        /// revoked".
        /// </summary>
        public string action { get; private set; }
        /// <summary>
        /// Only the NotRevoked factories set this; on granted and revoked nodes it stays null.
        /// </summary>
        public string msgCannot { get; private set; }

        public UserDict userDict { get; private set; }
        public UserEP userEP { get; private set; }
        public UserLP userLP { get; private set; }
        public UserDash userDash { get; private set; }

        public UserDrilldown userDrilldown { get; private set; }
        public UserDrilldownSet userDrilldownSet { get; private set; }

        public UserKpi userKpi { get; private set; }
        public UserScorecard userScorecard { get; private set; }

        /// <summary>
        /// The getter hands out the live list. Only the private setter can replace it, and only the
        /// constructor does so.
        /// </summary>
        public List<SecurityResultUser> childsUser { get; private set; }

        /// <summary>
        /// The constructor is private so that nodes come only from the factories. It runs before
        /// each factory's object initializer, so every node starts with an empty child list.
        /// </summary>
        private SecurityResultUser() {
            childsUser = new List<SecurityResultUser>();
        }

        /// <summary>
        /// Stores the given link as-is; the factory neither checks nor changes it.
        /// </summary>
        public static SecurityResultUser Granted(UserDict userDict) {
            return new SecurityResultUser { userDict = userDict, action = "granted" };
        }
        public static SecurityResultUser Granted(UserEP userEP) {
            return new SecurityResultUser { userEP = userEP, action = "granted" };
        }
        public static SecurityResultUser Granted(UserLP userLP) {
            return new SecurityResultUser { userLP = userLP, action = "granted" };
        }
        public static SecurityResultUser Granted(UserDash userDash) {
            return new SecurityResultUser { userDash = userDash, action = "granted" };
        }
        public static SecurityResultUser Granted(UserDrilldown userDrilldown) {
            return new SecurityResultUser { userDrilldown = userDrilldown, action = "granted" };
        }
        public static SecurityResultUser Granted(UserDrilldownSet userDrilldownSet) {
            return new SecurityResultUser { userDrilldownSet = userDrilldownSet, action = "granted" };
        }
        public static SecurityResultUser Granted(UserKpi userKpi) {
            return new SecurityResultUser { userKpi = userKpi, action = "granted" };
        }
        public static SecurityResultUser Granted(UserScorecard userScorecard) {
            return new SecurityResultUser { userScorecard = userScorecard, action = "granted" };
        }

        /// <summary>
        /// The Revoked overloads mirror Granted and differ only in the action string.
        /// </summary>
        public static SecurityResultUser Revoked(UserDict userDict) {
            return new SecurityResultUser { userDict = userDict, action = "revoked" };
        }
        public static SecurityResultUser Revoked(UserEP userEP) {
            return new SecurityResultUser { userEP = userEP, action = "revoked" };
        }
        public static SecurityResultUser Revoked(UserLP userLP) {
            return new SecurityResultUser { userLP = userLP, action = "revoked" };
        }
        public static SecurityResultUser Revoked(UserDash userDash) {
            return new SecurityResultUser { userDash = userDash, action = "revoked" };
        }
        public static SecurityResultUser Revoked(UserDrilldown userDrilldown) {
            return new SecurityResultUser { userDrilldown = userDrilldown, action = "revoked" };
        }
        public static SecurityResultUser Revoked(UserDrilldownSet userDrilldownSet) {
            return new SecurityResultUser { userDrilldownSet = userDrilldownSet, action = "revoked" };
        }
        public static SecurityResultUser Revoked(UserKpi userKpi) {
            return new SecurityResultUser { userKpi = userKpi, action = "revoked" };
        }
        public static SecurityResultUser Revoked(UserScorecard userScorecard) {
            return new SecurityResultUser { userScorecard = userScorecard, action = "revoked" };
        }

        /// <summary>
        /// NotRevoked also keeps the reason text passed by the caller, which may be any string,
        /// including null.
        /// </summary>
        public static SecurityResultUser NotRevoked(UserDict userDict, string msgCannot) {
            return new SecurityResultUser { userDict = userDict, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultUser NotRevoked(UserEP userEP, string msgCannot) {
            return new SecurityResultUser { userEP = userEP, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultUser NotRevoked(UserLP userLP, string msgCannot) {
            return new SecurityResultUser { userLP = userLP, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultUser NotRevoked(UserDash userDash, string msgCannot) {
            return new SecurityResultUser { userDash = userDash, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultUser NotRevoked(UserDrilldown userDrilldown, string msgCannot) {
            return new SecurityResultUser { userDrilldown = userDrilldown, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultUser NotRevoked(UserDrilldownSet userDrilldownSet, string msgCannot) {
            return new SecurityResultUser { userDrilldownSet = userDrilldownSet, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultUser NotRevoked(UserKpi userKpi, string msgCannot) {
            return new SecurityResultUser { userKpi = userKpi, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultUser NotRevoked(UserScorecard userScorecard, string msgCannot) {
            return new SecurityResultUser { userScorecard = userScorecard, action = "not revoked", msgCannot = msgCannot };
        }

        /// <summary>
        /// Builds the nested tree: a scorecard node gets one child per newly granted KPI, and each
        /// KPI node gets its own children. Null is skipped.
        /// </summary>
        public void Child(SecurityResultUser childSecurityResult) {
            if (childSecurityResult != null) this.childsUser.Add(childSecurityResult);
        }
    }

    /// <summary>
    /// Group-level twin of SecurityResultUser with the same three actions and factories. It holds
    /// Usergroup link rows and accepts only group children, so a node's children are always of its
    /// own kind.
    /// </summary>
    public class SecurityResultGroup {
        public string action { get; private set; }
        /// <summary>
        /// Set only by the NotRevoked factories.
        /// </summary>
        public string msgCannot { get; private set; }

        public UsergroupDict groupDict { get; private set; }
        public UsergroupEP groupEP { get; private set; }
        public UsergroupLP groupLP { get; private set; }
        public UsergroupDash groupDash { get; private set; }

        public UsergroupDrilldown groupDrilldown { get; private set; }
        public UsergroupDrilldownSet groupDrilldownSet { get; private set; }

        public UsergroupKpi groupKpi { get; private set; }
        public UsergroupScorecard groupScorecard { get; private set; }

        public List<SecurityResultGroup> childsGroup { get; private set; }

        /// <summary>
        /// Same private-constructor pattern, so the factories always start from an empty
        /// childsGroup list.
        /// </summary>
        private SecurityResultGroup() {
            childsGroup = new List<SecurityResultGroup>();
        }

        /// <summary>
        /// As with users, only the property matching the argument's link type is filled.
        /// </summary>
        public static SecurityResultGroup Granted(UsergroupDict groupDict) {
            return new SecurityResultGroup { groupDict = groupDict, action = "granted" };
        }
        public static SecurityResultGroup Granted(UsergroupEP groupEP) {
            return new SecurityResultGroup { groupEP = groupEP, action = "granted" };
        }
        public static SecurityResultGroup Granted(UsergroupLP groupLP) {
            return new SecurityResultGroup { groupLP = groupLP, action = "granted" };
        }
        public static SecurityResultGroup Granted(UsergroupDash groupDash) {
            return new SecurityResultGroup { groupDash = groupDash, action = "granted" };
        }
        public static SecurityResultGroup Granted(UsergroupDrilldown groupDrilldown) {
            return new SecurityResultGroup { groupDrilldown = groupDrilldown, action = "granted" };
        }
        public static SecurityResultGroup Granted(UsergroupDrilldownSet groupDrilldownSet) {
            return new SecurityResultGroup { groupDrilldownSet = groupDrilldownSet, action = "granted" };
        }
        public static SecurityResultGroup Granted(UsergroupKpi groupKpi) {
            return new SecurityResultGroup { groupKpi = groupKpi, action = "granted" };
        }
        public static SecurityResultGroup Granted(UsergroupScorecard groupScorecard) {
            return new SecurityResultGroup { groupScorecard = groupScorecard, action = "granted" };
        }

        /// <summary>
        /// These differ from Granted only in the action string.
        /// </summary>
        public static SecurityResultGroup Revoked(UsergroupDict groupDict) {
            return new SecurityResultGroup { groupDict = groupDict, action = "revoked" };
        }
        public static SecurityResultGroup Revoked(UsergroupEP groupEP) {
            return new SecurityResultGroup { groupEP = groupEP, action = "revoked" };
        }
        public static SecurityResultGroup Revoked(UsergroupLP groupLP) {
            return new SecurityResultGroup { groupLP = groupLP, action = "revoked" };
        }
        public static SecurityResultGroup Revoked(UsergroupDash groupDash) {
            return new SecurityResultGroup { groupDash = groupDash, action = "revoked" };
        }
        public static SecurityResultGroup Revoked(UsergroupDrilldown groupDrilldown) {
            return new SecurityResultGroup { groupDrilldown = groupDrilldown, action = "revoked" };
        }
        public static SecurityResultGroup Revoked(UsergroupDrilldownSet groupDrilldownSet) {
            return new SecurityResultGroup { groupDrilldownSet = groupDrilldownSet, action = "revoked" };
        }
        public static SecurityResultGroup Revoked(UsergroupKpi groupKpi) {
            return new SecurityResultGroup { groupKpi = groupKpi, action = "revoked" };
        }
        public static SecurityResultGroup Revoked(UsergroupScorecard groupScorecard) {
            return new SecurityResultGroup { groupScorecard = groupScorecard, action = "revoked" };
        }

        /// <summary>
        /// Carries the caller's reason text for why the group link was kept.
        /// </summary>
        public static SecurityResultGroup NotRevoked(UsergroupDict groupDict, string msgCannot) {
            return new SecurityResultGroup { groupDict = groupDict, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultGroup NotRevoked(UsergroupEP groupEP, string msgCannot) {
            return new SecurityResultGroup { groupEP = groupEP, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultGroup NotRevoked(UsergroupLP groupLP, string msgCannot) {
            return new SecurityResultGroup { groupLP = groupLP, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultGroup NotRevoked(UsergroupDash groupDash, string msgCannot) {
            return new SecurityResultGroup { groupDash = groupDash, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultGroup NotRevoked(UsergroupDrilldown groupDrilldown, string msgCannot) {
            return new SecurityResultGroup { groupDrilldown = groupDrilldown, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultGroup NotRevoked(UsergroupDrilldownSet groupDrilldownSet, string msgCannot) {
            return new SecurityResultGroup { groupDrilldownSet = groupDrilldownSet, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultGroup NotRevoked(UsergroupKpi groupKpi, string msgCannot) {
            return new SecurityResultGroup { groupKpi = groupKpi, action = "not revoked", msgCannot = msgCannot };
        }
        public static SecurityResultGroup NotRevoked(UsergroupScorecard groupScorecard, string msgCannot) {
            return new SecurityResultGroup { groupScorecard = groupScorecard, action = "not revoked", msgCannot = msgCannot };
        }

        /// <summary>
        /// Null children are dropped, which matches the null the group assign methods return when a
        /// link already existed.
        /// </summary>
        public void Child(SecurityResultGroup childSecurityResult) {
            if (childSecurityResult != null) this.childsGroup.Add(childSecurityResult);
        }
    }
}
