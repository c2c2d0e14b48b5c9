/*
 * Page for the third import step: it sets its title from its embedded control and builds its own
 * address for redirects.
 */
using System;
namespace eXPorter2WebApplication
{
	public class ImportEPStep3 : ImportPage<ImportParams>
	{
		#region Controles
		protected ImportEPStep3Ctrl ImportEPStep3_1;
		#endregion

		#region Eventos
		protected void Page_Load(object sender, EventArgs e)
		{
			this.SetTitle(this.ImportEPStep3_1.GetPageTitle());
		}

		#endregion


        #region Static and delegation
        /// <summary>
        /// GetRedirectAddress
        /// </summary>
        public static string GetRedirectAddress(int index, eXPorter2Common.EImportType importType)
        {
            // The import type goes into the query as its integer value, so index 3 with a type
            // whose value is 1 gives ?index=3&importType=1.
            return String.Format("~/admin/ImportEPStep3.aspx?index={0}&importType={1}", index, (int)importType);
        }
        #endregion

	}


}
