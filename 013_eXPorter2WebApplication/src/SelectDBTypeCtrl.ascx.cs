/*
 * User control for choosing the database driver for a DSN. On the first request it fills the
 * driver list and preselects a driver taken from the parameters or detected from the DSN; on
 * postbacks it copies the chosen driver back into the page parameters. Next tests a connection
 * with that driver and the current credentials, then redirects to table selection on success or to
 * the login page with an error message on failure. Every navigation records a return address in
 * History before redirecting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Principal;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Worker;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
	public partial class SelectDBTypeCtrl : eControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			// With no page parameters the user is sent back to the dictionary table page.
			if (Parameters == null)
			{
				HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
			}

			if (!IsPostBack)
			{
				MyDataBind();
				Page.SetFocus(ButtonNext);
			}
			else
			{
				// Page_Load runs before the click handlers, so the parameters already hold the
				// user's driver choice when Next or a link button runs.
				Parameters.driverName = DDLDriverName.SelectedValue;
			}

			// Changing the DSN or credentials is offered for every cmd except createDict.
			if (Parameters != null && Parameters.cmd != ECmd.createDict)
			{
				LinkButtonChangeDSN.Visible = true;
				LinkButtonChangeCredentials.Visible = true;
			}
		}

		private SelectDBTypeParams Parameters
		{
			get
			{
				return ((SelectDBType)Page).Parameters;
			}
		}

		/// <summary>
		/// Performs the actual data binding
		/// </summary>
		private void MyDataBind()
		{
			// Deprecated drivers are left out of the list unless they match the requested driver
			// name.
			List<Driver> listAvailableDriver = DriverManager.Instance.GetDrivers();
            List<Driver> supportedDrivers = listAvailableDriver.Where(d => !d.anyDB.IsDepreciated()).ToList();

			if (Parameters.driverName != null) {
				//search the specified driver into available drivers
				bool foundDriver = false;
				foreach (Driver d in listAvailableDriver) {
					// The name comparison ignores case; a deprecated match is added back so the
					// requested driver can still be shown and selected, e.g. asking for a
					// deprecated driver puts it in the list next to the supported ones.
					if (d.name.ToLower () == Parameters.driverName.ToLower ()) {
						if (d.anyDB.IsDepreciated()) {
							//found, but we have to add it because it's not included into available drivers list
							supportedDrivers.Add (d);
						}

						foundDriver = true;
						//no more search
						break;
					}
				}

				//specified driver not found
				if (!foundDriver)
					Parameters.driverName = null;
			}

			// Driver selector
			if (Parameters.driverName == null)
				Parameters.driverName = CDBManager.DetectDriver(Parameters.dsnDriver);

            // The found heading shows when either a known name or detection gave a driver;
            // otherwise the unknown heading shows.
            LabelHeadFound.Visible = Parameters.driverName != null;
            LabelHeadUnknown.Visible = !LabelHeadFound.Visible;

            // Sort the drivers by display name
            supportedDrivers = supportedDrivers.OrderBy(d => d.displayName).ToList();

			// Fill the drop-down
			DDLDriverName.DataSource = supportedDrivers;
			DDLDriverName.DataTextField = "displayName";
			DDLDriverName.DataValueField = "name";
			DDLDriverName.DataBind();

            DDLDriverName.SelectedValue = Parameters.driverName;
		}

		protected void ButtonBack_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.OnCancelButtonClick();

				if (History.HasItem(typeof(SelectDBType).ToString()))
				{
					Response.Redirect(History.GetItem(typeof(SelectDBType).ToString()), true);
				}
				else
				{
					Response.Redirect(SelectDSN.GetRedirectAddress());
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender);
			}
		}

		protected void ButtonNext_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.ChkClearTablesColumnsCache.Checked)
				{
					CManagerSys.ClearTableColumnBuffer(this.Parameters.dsnName);
				}

				// The connection test uses the credentials already held in Current, not values
				// entered on this control.
				string username = Current.credentials.username;
				string password = Current.credentials.password;
				MyError error;

				// Current.anyDB is overwritten even on failure, in which case it becomes null.
				Current.anyDB = CDBManager.TestConnection(Parameters.dsnName, DDLDriverName.SelectedValue, username, password, out error);

				if (Current.anyDB != null)
				{
					// Table selection state is cleared before moving on, and this page's URL is
					// stored so the table step can return here.
					SelectTablesCtrl.CleanUp ();
					History.AddItem(typeof(SelectTables).ToString(), SelectDBType.GetRedirectAddress(Parameters));
					HistoryManager.Redirect(SelectTables.GetRedirectAddress(Parameters, DDLDriverName.SelectedValue, true));
				}
				else
				{
					// When the LoginFailedMessage resource is missing the message template is
					// empty; a null username is shown as [blank].
					string msg = String.Empty;
					object oMsg = GetLocalResourceObject("LoginFailedMessage");
					if (oMsg != null)
					{
						msg = oMsg.ToString();
					}
					DSNLoginCtrl.ErrorMsg = Utils.BuildMessage(msg, username == null ? "[blank]" : username, error.Msg);
					History.AddItem(typeof(DSNLogin).ToString(), SelectDBType.GetRedirectAddress(Parameters));
					HistoryManager.Redirect(DSNLogin.GetRedirectAddress(Parameters, DDLDriverName.SelectedValue));
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender);
			}
		}

		protected void LinkButtonChangeDSN_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(SelectDSN.GetRedirectAddress(Parameters));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender);
			}
		}

		protected void LinkButtonChangeCredentials_Click(object sender, EventArgs e)
		{
			try
			{
				// Any earlier login error is cleared so the login page opens without a stale
				// message.
				DSNLoginCtrl.ErrorMsg = null;
				History.AddItem(typeof (DSNLogin).ToString(), SelectDBType.GetRedirectAddress(Parameters));
				HistoryManager.Redirect(DSNLogin.GetRedirectAddress(Parameters, DDLDriverName.SelectedValue));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender);
			}
		}

		public string GetMenuTitle()
		{
			// Returns an empty string instead of null when the MenuTitle resource is missing.
			string sTitle = string.Empty;
			object oTitle = GetLocalResourceObject("MenuTitle");
			if (oTitle != null)
			{
				sTitle = oTitle.ToString();
			}
			return sTitle;
		}

		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
	}
}
