using System;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class SaveDictionary : eXPorter2Page<SaveDictionaryParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SaveDictionary1.GetPageTitle());
        }

        /// <summary>
        /// Same query as the table selection, so the save page knows the source and the command.
        /// </summary>
        public static string GetRedirectAddress(SelectTablesParams pars)
        {
            if (pars.cmd == ECmd.create)
            {
                return Utils.BuildUrl("~/admin/SaveDictionary.aspx?dsnName={0}&dsnDriver={1}&driverName={2}",
                    pars.dsnName, pars.dsnDriver, pars.driverName);
            }
            string cmd = pars.cmd == ECmd.update ? "update" : "based";
            return Utils.BuildUrl("~/admin/SaveDictionary.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}",
                cmd, pars.dictName, pars.dsnName, pars.dsnDriver, pars.driverName);
        }

        public override string GetMenuTitle()
        {
            return SaveDictionary1.GetMenuTitle();
        }
    }

    public class SaveDictionaryParams : SelectTablesParams
    {
    }
}
