/*
 * Page for the second dashboard security step. Its titles come from the embedded control, and its
 * address carries the step-one parameters.
 */
using System;
namespace eXPorter2WebApplication {

	public class SecurityStep2Dash : eXPorter2Page<SecurityStep2DashParams> {
		#region Controles
		protected SecurityStep2DashCtrl SecurityStep2Dash1;
		#endregion

		#region Eventos
		protected void Page_Load(object sender, EventArgs e) {
			this.SetTitle(this.SecurityStep2Dash1.GetPageTitle());
		}
		#endregion

		#region Static and delegation
		/// <summary>
		/// GetRedirectAddress
		/// </summary>
		public static string GetRedirectAddress(SecurityStep1DashParams pars) {
			// Accepts step-one parameters, so a SecurityStep2DashParams, which derives from them,
			// works here too.
			return "~/admin/SecurityStep2Dash.aspx"+pars.Print();
		}
		/// <summary>
		/// GetMenuTitle
		/// </summary>
		public override string GetMenuTitle() {
			return this.SecurityStep2Dash1.GetMenuTitle();
		}
		#endregion

	}
}
