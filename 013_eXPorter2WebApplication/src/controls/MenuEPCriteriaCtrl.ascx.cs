/*
 * A menu control whose two links open the variable list or the computed fields list, passing the
 * hosting page's parameters. It works when hosted on a CriteriaPanel or ColumnCriteria page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;


namespace eXPorter2WebApplication.controls {

	public partial class MenuEPCriteriaCtrl : eXPorter2Control {

		protected LinkButton LinkButtonVariables;
		protected LinkButton LinkButtonCF;

		protected void Page_Load(object sender, EventArgs e) {

		}

		protected void LinkButtonVariables_Click(object sender, EventArgs e) {
			try {

				// Only these two host page types are handled. On any other page the click does
				// nothing.
				if (this.Page is CriteriaPanel) {
					HistoryManager.Redirect(VariableList.GetRedirectAddress((this.Page as CriteriaPanel).Parameters));
				} else if (this.Page is ColumnCriteria) {
					HistoryManager.Redirect(VariableList.GetRedirectAddress((this.Page as ColumnCriteria).Parameters));
				}

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkButtonCF_Click(object sender, EventArgs e) {
			try {

				if (this.Page is CriteriaPanel) {
					HistoryManager.Redirect(ComputedFieldsList.GetRedirectAddress((this.Page as CriteriaPanel).Parameters));
				} else if (this.Page is ColumnCriteria) {
					HistoryManager.Redirect(ComputedFieldsList.GetRedirectAddress((this.Page as ColumnCriteria).Parameters));
				}

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

	}

}
