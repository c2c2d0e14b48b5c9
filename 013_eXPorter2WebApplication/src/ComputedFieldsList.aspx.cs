/*
 * Page shell for the computed fields list. Its titles come from the embedded list control, and
 * GetRedirectAddress appends the printed designer parameters to the page path.
 */
using System;
using eXPorter2Controls;
using eXPorter2WebApplication.controls;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication {
	public partial class ComputedFieldsList : eXPorter2Page<ComputedFieldsParams> , IEPDesignerParamsOwner {
		protected void Page_Load(object sender, EventArgs e) {
			SetTitle(ComputedFieldsList1.GetPageTitle());
		}

		public static string GetRedirectAddress(EPDesignerParams pars) {
			return String.Format("~/designer/ComputedFieldsList.aspx{0}", pars.Print());
		}

		/// <summary>
		/// Exposes the page's own Parameters to IEPDesignerParamsOwner consumers, typed as
		/// EPDesignerParams.
		/// </summary>
		public EPDesignerParams EPDesignerParameters {
			get { return Parameters; }
		}

		public override string GetMenuTitle() {
			return ComputedFieldsList1.GetMenuTitle();
		}
	}
}
