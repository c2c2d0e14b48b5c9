/*
 * Hosts an embedded control and builds the URLs that lead back to this page. Page_Load and
 * GetMenuTitle take their titles from that control. Both GetRedirectAddress overloads turn the
 * command in a parameter object into a query string. The add command leaves out cmd and dictName,
 * edit becomes "update", and every other command becomes "based". The second overload also carries
 * the primary and secondary schema and table description pairs, plus the relation type as its
 * integer value.
 */
using System;
using System.Web;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class DictTableRelation : eXPorter2Page<DictTableRelationParams>
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(DictTableRelation1.GetPageTitle());
        }

        #endregion Events

        #region Methods

        public static string GetRedirectAddress(SelectTablesParams selectTablesParams)
        {
            // Add carries only the data source triple (dsnName, dsnDriver, driverName) because
            // there is no dictionary name to pass yet.
            if (selectTablesParams.cmd == eXPorter2Common.ECmd.add)
                return Utils.BuildUrl("~/admin/DictTableRelation.aspx?dsnName={0}&dsnDriver={1}&driverName={2}",
                    selectTablesParams.dsnName, selectTablesParams.dsnDriver, selectTablesParams.driverName);
            else
            {
                // This is a two-way choice, so any command that is not edit is sent as "based".
                // For example, edit gives cmd=update&dictName=..., and a third command value gives
                // cmd=based&dictName=....
                string cmd = selectTablesParams.cmd == eXPorter2Common.ECmd.edit ? "update" : "based";
                return Utils.BuildUrl("~/admin/DictTableRelation.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}",
                    cmd, selectTablesParams.dictName, selectTablesParams.dsnName, selectTablesParams.dsnDriver, selectTablesParams.driverName);
            }
        }

        public static string GetRedirectAddress(DictTableRelationParams dictTableRelationParams,
            String primarySchema, String primaryTableDesc,
            String secondarySchema, String secondaryTableDesc, ERelationType relation)
        {
            // Same add/other split as the first overload, with four table fields after the data
            // source triple.
            if (dictTableRelationParams.cmd == eXPorter2Common.ECmd.add)
                return Utils.BuildUrl("~/admin/DictTableRelation.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&primarySchema={3}&primaryTableDesc={4}&secondarySchema={5}&secondaryTableDesc={6}&relation={7}",
                    dictTableRelationParams.dsnName, dictTableRelationParams.dsnDriver, dictTableRelationParams.driverName,
                    primarySchema, primaryTableDesc, secondarySchema, secondaryTableDesc, (int)relation);
            else
            {
                // Same mapping as the first overload: edit gives "update" and anything else gives
                // "based".
                string cmd = dictTableRelationParams.cmd == eXPorter2Common.ECmd.edit ? "update" : "based";
                return Utils.BuildUrl("~/admin/DictTableRelation.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&primarySchema={5}&primaryTableDesc={6}&secondarySchema={7}&secondaryTableDesc={8}&relation={9}",
                    cmd, dictTableRelationParams.dictName, dictTableRelationParams.dsnName, dictTableRelationParams.dsnDriver, dictTableRelationParams.driverName,
                    primarySchema, primaryTableDesc, secondarySchema, secondaryTableDesc, (int)relation);
            }
        }

        #endregion Methods

        #region Titles

        public override String GetMenuTitle()
        {
            return DictTableRelation1.GetMenuTitle();
        }

        #endregion Titles
    }
}
