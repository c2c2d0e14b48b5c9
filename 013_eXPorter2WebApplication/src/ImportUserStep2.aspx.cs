/*
 * Import step page that takes its title from the embedded step control and builds its own address
 * from an index and the import type's integer value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;

namespace eXPorter2WebApplication {
	public partial class ImportUserStep2 : ImportPage<ImportParams> {

		protected void Page_Load(object sender, EventArgs e) {
			SetTitle(ImportUserStep2_1.GetPageTitle());
		}

		public static String GetRedirectAddress(int index, EImportType importType) {
			return String.Format("~/admin/ImportUserStep2.aspx?index={0}&importType={1}", index, (int)importType);
		}
	}
}
