using System;

namespace eXPorter2WebApplication
{
    public partial class DictionaryTable : eXPorter2Page<DictionaryTableParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(DictionaryTable1.GetPageTitle());
        }

        /// <summary>
        /// The dictionary list takes no parameters, so the address is fixed.
        /// </summary>
        public static string GetRedirectAddress()
        {
            return "~/admin/DictionaryTable.aspx";
        }

        public override string GetMenuTitle()
        {
            return DictionaryTable1.GetMenuTitle();
        }
    }

    public class DictionaryTableParams : IGather
    {
        public bool Gather()
        {
            return true;
        }
    }
}
