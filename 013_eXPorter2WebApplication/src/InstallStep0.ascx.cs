/*
 * First step of the installation wizard, where the user chooses between the standard SQL Server
 * setup and a custom one. On first load it fills the cancel-confirmation text, focuses Next and
 * preselects the option that matches the stored settings. Next either saves the default settings
 * and jumps to the finish step, or clears them and goes to InstallStep2. Cancel aborts the
 * installation.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2DataAccess;
using eXPorter2Logic;
using Logic = eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Configuration;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Summary description for InstallStep0Ctrl
    /// </summary>
    public partial class InstallStep0Ctrl : eControl
	{

		protected void Page_Load(object sender, EventArgs e)
		{
			// Runs on every request, postbacks included; the resource is a format string with the
			// app name as {0} and the version as {1}.
			if( ( GetLocalResourceObject( "Welcome" ) != null ) )
			{
				LabelWelcome.Text = String.Format( GetLocalResourceObject( "Welcome" ).ToString()
					, Common.GetAppName(), Common.GetAppVersion() );
			}

			if( !this.IsPostBack )
			{
				LoadResourceTexts( this.LabelConfirmCancel );
				this.Page.SetFocus( this.ButtonNext );
				MyDataBind();
			}
		}
		
		/// <summary>
		/// Uses the restart warning while the install state is CInstallState_Install, and the
		/// lost-changes warning in every other state.
		/// </summary>
		public static void LoadResourceTexts( Label LabelConfirmCancel )
		{
			var MessageHideShow = String.Format( ResourceHelper.GetGlobalResourceString( "InstallStep", "InstalationWillBeRestartedMessage" ), Common.GetAppName() );
			var MessageChanges = ResourceHelper.GetGlobalResourceString( "InstallStep", "ChangesWillBeLostMessage" );
			LabelConfirmCancel.Text = ( Logic.InstallManager.InstallState is CInstallState_Install ) 
				? MessageHideShow : MessageChanges;
		}

		/// <summary>
		/// Prefers the settings stored for this installation and falls back to the older web.config
		/// settings; the result can still be null when neither exists.
		/// </summary>
		private SqlServerSettings GetSettings()
		{
			SqlServerSettings ss = Logic.InstallManagerSqlServer.GetInstallSqlServerSettings();
			if( ss == null )
			{
				ss = Logic.InstallManagerSqlServer.GetOldSqlServerSettings_webConfig();
			}
			return ss;
		}

		private void MyDataBind()
		{
			// Next is disabled when the current install state requires a reinstall.
			bool reinstallIsRequired = Logic.InstallManager.InstallState.ReinstallRequired();
			if( reinstallIsRequired )
			{
				this.ButtonNext.Enabled = false;
			}

			var ss = this.GetSettings();
			if( ss != null )
			{
				// Custom is preselected when the server or database name differs from the defaults
				// (case-insensitive, with null compared as empty) or security is not Windows;
				// otherwise the radio buttons are left as they are.
				if( ( ss.server ?? "" ).ToLower() != SqlServerSettings.defServerName.ToLower()
					|| ( ss.databaseName ?? "" ).ToLower() != SqlServerSettings.defDBName.ToLower()
					|| ss.security != SqlServerSettings.ESecurity.Windows )
				{
					this.rbCustom.Checked = true;
					this.rbStandard.Checked = false;
				}
			}
		}

		protected void ButtonNext_Click(object sender, EventArgs e)
		{
			try
			{
				if( this.rbStandard.Checked )
				{
					var sqlSettings = new SqlServerSettings( SqlServerSettings.defServerName, SqlServerSettings.defDBName
						, SqlServerSettings.ESecurity.Windows );
					// A null result means the settings were accepted; any other value is error
					// text that is shown to the user.
					string err = Logic.InstallManagerSqlServer.SetInstallSqlServerSettings( sqlSettings, false, false, false );
					if( err == null )
					{
						Response.Redirect( InstallStepFinish.GetRedirectAddress_Standard() );
					}
					else
					{
						WebUtils.Alert( err, "cantConnect", sender as WebControl );
					}
				}
				else
				{
					// The custom path discards any stored settings before redirecting to
					// InstallStep2.
					Logic.InstallManagerSqlServer.ResetInstallSqlServerSettings();
					Response.Redirect( InstallStep2.GetRedirectAddress() );
				}
			}
			catch( Exception ex )
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as WebControl );
			}
		}

		protected void ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				Logic.InstallManager.CancelInstallation();
				Response.Redirect( InstallCancelled.GetRedirectAddress() );
			}
			catch( Exception ex )
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as WebControl );
			}
		}

		public object GetPageTitle()
		{
			return this.GetLocalResourceObject( "PageTitle" );
		}
	}
}
