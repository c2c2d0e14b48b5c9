/*
 * Defines the data-source selection page and a chain of parameter classes that read its query
 * string. Each Gather override reads its own values and then calls the base Gather.
 * SelectTablesParams therefore collects the table options, then the required driver name, then the
 * source, driver, dictionary and command values of SelectDSNParams. GetRedirectAddress builds the
 * matching URLs, adding cmd and dictName only for update and based.
 */
namespace eXPorter2WebApplication {
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;

	using eXPorter2Common;
	using eXPorter2Configuration;
	using eXPorter2Logic;

	public partial class SelectDSN : eXPorter2Page<SelectDSNParams> {
		protected void Page_Load(object sender, EventArgs e) {
			// The page title and the menu title both come from the SelectDSN1 control on the page.
			SetTitle(SelectDSN1.GetPageTitle());
		}

		public static string GetRedirectAddress() {
			return "~/admin/SelectDSN.aspx";
		}

		/// <summary>
		/// update and based carry the dictionary name, as the data-source type page does.
		/// </summary>
		public static string GetRedirectAddress(SelectDBTypeParams pars) {
			if (pars.cmd == ECmd.update || pars.cmd == ECmd.based)
				return eXPorter2Utils.Utils.BuildUrl("~/admin/SelectDSN.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}",
					pars.cmd == ECmd.update ? "update" : "based", pars.dictName, pars.dsnName, pars.dsnDriver, pars.driverName);
			return eXPorter2Utils.Utils.BuildUrl("~/admin/SelectDSN.aspx?dsnName={0}&dsnDriver={1}&driverName={2}",
				pars.dsnName, pars.dsnDriver, pars.driverName);
		}

		public override string GetMenuTitle() {
			return SelectDSN1.GetMenuTitle();
		}
	}

	public class SelectDSNParams : IGather {
		public string dsnName;
		public string dsnDriver;
		public string driverName;
		public ECmd cmd;
		public string dictName;

		/// <summary>
		/// Sets a field only for a present, non-blank value and keeps the untrimmed text; an absent
		/// or blank value leaves the field as it was. cmd changes only for the exact lowercase
		/// words "update" or "based". Returns true in every case.
		/// </summary>
		public virtual bool Gather() {
			string stringValue;

			if ((stringValue = WebUtils.Request("dsnName")) != null) {
				if (stringValue.Trim() != string.Empty) {
					dsnName = stringValue;
				}
			}

			if ((stringValue = WebUtils.Request("dsnDriver")) != null) {
				if (stringValue.Trim() != string.Empty) {
					dsnDriver = stringValue;
				}
			}
			if ((stringValue = WebUtils.Request("driverName")) != null) {
				if (stringValue.Trim() != string.Empty) {
					driverName = stringValue;
				}
			}
			if ((stringValue = WebUtils.Request("dictName")) != null) {
				if (stringValue.Trim() != string.Empty) {
					dictName = stringValue;
				}
			}

			if ((stringValue = WebUtils.Request("cmd")) != null && stringValue.Trim() != string.Empty) {
				if (stringValue == "update") {
					cmd = ECmd.UPDATE;
				}
				else if (stringValue == "based") {
					cmd = ECmd.BASED;
				}
			}

			// When cmd is NEW after gathering, any dictionary name read above is discarded.
			if (cmd == ECmd.NEW) {
				dictName = null;
			}

			return true;
		}
	}

	public class SelectDBTypeParams : SelectDSNParams {
		public override bool Gather() {
			return base.Gather();
		}
	}

	public class DSNLoginParams : SelectDBTypeParams {
		public override bool Gather() {
			string stringValue;
			// driverName is mandatory here: if it is absent or blank, Gather returns false without
			// running the base class's reads.
			if ((stringValue = WebUtils.Request("driverName")) != null && stringValue.Trim() != string.Empty) {
				driverName = stringValue;
			}
			else {
				return false;
			}

			return base.Gather();
		}
	}

	public class SelectTablesParams : DSNLoginParams {
		public bool allTables = true;
		public string ownerName;
		public string tableName;

		public override bool Gather() {
			// Reset on each call, so allTables is false only when this request sends "false" in
			// any letter case.
			allTables = true;
			string stringValue;

			if ((stringValue = WebUtils.Request("allTables")) != null) {
				if (stringValue.Trim() != string.Empty && stringValue.ToLower() == "false") {
					allTables = false;
				}
			}
			if ((stringValue = WebUtils.Request("ownerName")) != null) {
				if (stringValue.Trim() != string.Empty) {
					ownerName = stringValue;
				}
			}
			if ((stringValue = WebUtils.Request("tableName")) != null) {
				if (stringValue.Trim() != string.Empty) {
					tableName = stringValue;
				}
			}

			return base.Gather();
		}
	}
}
