/*
 * Hosts the database-type selection control and builds the addresses that lead to it. The overload
 * taking parameters picks an address by command. Update and based each get their own URL carrying
 * cmd and the dictionary name. Any other command falls through to a URL with only the data source
 * and driver fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;


namespace eXPorter2WebApplication
{
    public class SelectDBType : eXPorter2Page<SelectDBTypeParams>
    {
        protected SelectDBTypeCtrl SelectDBType1;
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SelectDBType1.GetPageTitle());
		}

        /// <summary>
        /// Used when only the data source is known; unlike the other builders, this one carries no
        /// driver name.
        /// </summary>
        public static string GetRedirectAddress(string dsnName, string dsnDriver)
        {
            return Utils.BuildUrl("~/admin/SelectDBType.aspx?dsnName={0}&dsnDriver={1}",
                dsnName, dsnDriver);
        }

        public static string GetRedirectAddress(SelectDBTypeParams dbTypeParams)
        {
            if (dbTypeParams.cmd == eXPorter2Common.ECmd.update)
                return GetRedirectAddressForUpdate(dbTypeParams.dictName, dbTypeParams.dsnName, dbTypeParams.dsnDriver, dbTypeParams.driverName);
            else if (dbTypeParams.cmd == eXPorter2Common.ECmd.based)
                return GetRedirectAddressForNewBasedOn(dbTypeParams.dictName, dbTypeParams.dsnName, dbTypeParams.dsnDriver, dbTypeParams.driverName);

            // Example: cmd new with dsnName A, dsnDriver B and driverName C gives
            // ?dsnName=A&dsnDriver=B&driverName=C, with no cmd or dictName.
            return Utils.BuildUrl("~/admin/SelectDBType.aspx?dsnName={0}&dsnDriver={1}&driverName={2}",
                dbTypeParams.dsnName, dbTypeParams.dsnDriver, dbTypeParams.driverName);
        }

        public static string GetRedirectAddressForUpdate(string dictName, string dsnName, string dsnDriver, string dsnDriverName)
        {
            return Utils.BuildUrl("~/admin/SelectDBType.aspx?cmd=update&dictName={0}&dsnName={1}&dsnDriver={2}&driverName={3}", 
                dictName, dsnName, dsnDriver, dsnDriverName);
        }

        public static string GetRedirectAddressForNewBasedOn(string dictName, string dsnName, string dsnDriver, string dsnDriverName)
        {
            return Utils.BuildUrl("~/admin/SelectDBType.aspx?cmd=based&dictName={0}&dsnName={1}&dsnDriver={2}&driverName={3}",
                dictName, dsnName, dsnDriver, dsnDriverName);
        }

        public override string GetMenuTitle()
        {
            return SelectDBType1.GetMenuTitle();
        }
    }
}
