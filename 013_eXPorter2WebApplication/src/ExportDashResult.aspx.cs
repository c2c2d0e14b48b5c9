using System;

namespace eXPorter2WebApplication
{
    public partial class ExportDashResult : eXPorter2Page<ExportDashResultParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ExportDashResult1.GetPageTitle());
        }

        /// <summary>
        /// Returns the address of the page containing the new ID given, so that the address could be used in JavaScript.
        /// </summary>
        /// <param name="index">The new ID</param>
        static public string GetRedirectAddressForJS(int index)
        {
            // A relative address without "~", because JavaScript does not resolve app-relative
            // paths.
            return string.Format("ExportDashResult.aspx?index={0}", index);
        }

        public override string GetMenuTitle()
        {
            return ExportDashResult1.GetMenuTitle();
        }
    }
}
