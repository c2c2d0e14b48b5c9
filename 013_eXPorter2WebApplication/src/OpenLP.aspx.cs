/*
 * Page shell for opening an LP, titled from the embedded OpenLP control. Its parameter type is an
 * empty subclass of LPDesignerParams, so it gathers exactly the LP designer query values.
 */
using System;

using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication.controls;
using eXPorter2Utils;
using eXPorter2DataRepo.models;
using eXPorter2Controls;
using eXPorter2DataRepo;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
	public partial class OpenLP : eXPorter2Page<OpenLPParams> {
		protected void Page_Load(object sender, EventArgs e) {
			SetTitle(OpenLP1.GetPageTitle());
		}

		public static string GetRedirectAddress(LPDesignerParams pars) {
			// This is plain concatenation, so pars.Print() must supply the leading '?' itself.
			return "~/lpDesigner/OpenLP.aspx" + pars.Print();
		}

		public override string GetMenuTitle() {
			return OpenLP1.GetMenuTitle();
		}
	}

	public class OpenLPParams : LPDesignerParams { }
}
