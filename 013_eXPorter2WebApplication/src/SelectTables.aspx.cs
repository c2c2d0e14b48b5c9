/*
 * Builds the URLs that lead to the table selection page from the parameters of the earlier DSN
 * choice and login steps, or from the page's own parameters, and sets the page and menu titles
 * from the embedded control. Each builder splits on the command: adding sends only connection
 * details, while any other command also sends a cmd value and the dictionary name. Values are
 * filled in by Utils.BuildUrl from a format string, in the order of the placeholders, so arguments
 * must stay in step with the numbered slots.
 */
using System;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class SelectTables : eXPorter2Page<SelectTablesParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SelectTables1.GetPageTitle());
        }

        /// <summary>
        /// Used after choosing a DSN; the driver name and the all-tables flag come from the caller,
        /// not from dsnParams.
        /// </summary>
        public static string GetRedirectAddress
            (
                SelectDSNParams dsnParams,
                string driverName,
                bool allTables
            )
        {
            if (dsnParams.cmd == eXPorter2Common.ECmd.add)
            {
                // With add, cmd and dictName are left out of the query and only the connection
                // fields and the flag are sent.
                return Utils.BuildUrl
                    (
                        "~/admin/SelectTables.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&allTables={3}",
                        dsnParams.dsnName,
                        dsnParams.dsnDriver,
                        driverName,
                        allTables
                    );
            }
            else
            {
                // Any command other than add or update is sent as "based"; for example ECmd.update
                // gives a query starting "cmd=update&dictName=" followed by the DSN fields.
                string temp2 = dsnParams.cmd == eXPorter2Common.ECmd.update ? "update" : "based";
                return Utils.BuildUrl
                    (
                        "~/admin/SelectTables.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&allTables={5}",
                        temp2,
                        dsnParams.dictName,
                        dsnParams.dsnName,
                        dsnParams.dsnDriver,
                        driverName,
                        allTables
                    );
            }
        }

        /// <summary>
        /// Same two query shapes as the DSN overload, but the driver name is taken from the login
        /// parameters themselves.
        /// </summary>
        public static string GetRedirectAddress
            (
                DSNLoginParams loginParams,
                bool allTables
            )
        {
            if (loginParams.cmd == eXPorter2Common.ECmd.add)
            {
                return Utils.BuildUrl
                    (
                        "~/admin/SelectTables.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&allTables={3}",
                        loginParams.dsnName,
                        loginParams.dsnDriver,
                        loginParams.driverName,
                        allTables
                    );
            }
            else
            {
                string temp2 = loginParams.cmd == eXPorter2Common.ECmd.update ? "update" : "based";
                return Utils.BuildUrl
                    (
                        "~/admin/SelectTables.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&allTables={5}",
                        temp2,
                        loginParams.dictName,
                        loginParams.dsnName,
                        loginParams.dsnDriver,
                        loginParams.driverName,
                        allTables
                    );
            }
        }

        /// <summary>
        /// Rebuilds this page's own URL from its parameters, adding ownerName and tableName so the
        /// current table selection is kept in the query.
        /// </summary>
        public static string GetRedirectAddress(SelectTablesParams tablesParams)
        {
            if (tablesParams.cmd == eXPorter2Common.ECmd.add)
            {
                return Utils.BuildUrl
                (
                    "~/admin/SelectTables.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&allTables={3}&ownerName={4}&tableName={5}",
                    tablesParams.dsnName,
                    tablesParams.dsnDriver,
                    tablesParams.driverName,
                    tablesParams.allTables,
                    tablesParams.ownerName,
                    tablesParams.tableName
                );
            }
            else
            {
                // Same command mapping as the other builders: update becomes "update", every other
                // non-add command becomes "based".
                string temp2 = tablesParams.cmd == eXPorter2Common.ECmd.update ? "update" : "based";
                return Utils.BuildUrl
                (
                    "~/admin/SelectTables.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&allTables={5}&ownerName={6}&tableName={7}",
                    temp2,
                    tablesParams.dictName,
                    tablesParams.dsnName,
                    tablesParams.dsnDriver,
                    tablesParams.driverName,
                    tablesParams.allTables,
                    tablesParams.ownerName,
                    tablesParams.tableName
                );
            }
        }

        /// <summary>
        /// Produces the same query as GetRedirectAddress(SelectTablesParams) but with a path
        /// relative to the current page instead of the "~/admin/" app-rooted path, which only
        /// ASP.NET's server-side resolution expands.
        /// </summary>
        public static string GetRedirectAddressForJavascript(SelectTablesParams tablesParams)
        {
            if (tablesParams.cmd == eXPorter2Common.ECmd.add)
            {
                return Utils.BuildUrl
                (
                    "SelectTables.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&allTables={3}&ownerName={4}&tableName={5}",
                    tablesParams.dsnName,
                    tablesParams.dsnDriver,
                    tablesParams.driverName,
                    tablesParams.allTables,
                    tablesParams.ownerName,
                    tablesParams.tableName
                );
            }
            else
            {
                string temp2 = tablesParams.cmd == eXPorter2Common.ECmd.update ? "update" : "based";
                return Utils.BuildUrl
                (
                    "SelectTables.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&allTables={5}&ownerName={6}&tableName={7}",
                    temp2,
                    tablesParams.dictName,
                    tablesParams.dsnName,
                    tablesParams.dsnDriver,
                    tablesParams.driverName,
                    tablesParams.allTables,
                    tablesParams.ownerName,
                    tablesParams.tableName
                );
            }
        }

        public override string GetMenuTitle()
        {
            return SelectTables1.GetMenuTitle();
        }
    }
}
