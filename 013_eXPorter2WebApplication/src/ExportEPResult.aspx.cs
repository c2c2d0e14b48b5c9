using System;

namespace eXPorter2WebApplication
{
    public partial class ExportEPResult : eXPorter2Page<ExportEPResultParams>
    {
        /// <summary>
        /// Relative address of the page showing the export of the given index, for JavaScript.
        /// </summary>
        public static string GetRedirectAddressForJS(int index)
        {
            return string.Format("ExportEPResult.aspx?index={0}", index);
        }
    }

    public class ExportEPResultParams : IGather
    {
        public int index;

        /// <summary>
        /// Succeeds only with a present, integer index.
        /// </summary>
        public bool Gather()
        {
            string indexStr = WebUtils.Request("index");
            return indexStr != null && int.TryParse(indexStr, out index);
        }
    }
}
