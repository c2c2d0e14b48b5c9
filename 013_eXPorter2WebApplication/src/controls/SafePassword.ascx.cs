using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
	public class SafePassword : eXPorter2Controls.eControl
	{
		protected Label lblScope;
		protected TextBox txtPassword;
		protected HiddenField hfPasswordOrRandom;
		protected HiddenField hfRandom;
		protected HiddenField hfLblScopeId;

		protected void Page_Load( object sender, EventArgs e )
		{
		}

		public void MyDataBind( string password )
		{
			string newPassword = string.IsNullOrEmpty( password ) ? "" : Utils.random.Next( 10000000, 99999999 ).ToString();
			hfPasswordOrRandom.Value = newPassword;
			hfRandom.Value = newPassword;
		}

		public void FillActiveDirectoryPassword( Control control )
		{
			string script = string.Format( "EXP_MyDataBindSafePassword('{0}');", hfLblScopeId.Value );
			WebUtils.Script( script, "updateJS", control );
		}

		protected override void OnPreRender( EventArgs e )
		{
			if( !IsPostBack )
			{
				string script_Id = lblScope.ClientID;

				StringBuilder js = new StringBuilder();

				js.AppendLine( "$(function() {" );

				js.AppendFormat( "EXP_MyDataBindSafePassword('{0}');\r\n" , script_Id );

				js.AppendLine( "});" );

				WebUtils.Script( js.ToString(), "startJS" + script_Id, this );

				// The id is stored so that FillActiveDirectoryPassword can call the same script
				// for this control on postbacks, when this block no longer runs.
				hfLblScopeId.Value = script_Id;
			}

			base.OnPreRender( e );
		}

		public bool IsPasswordChanged()
		{
			return GatherData() != hfRandom.Value;
		}

		public string GatherData()
		{
			string password = txtPassword.Text;

			return password;
		}

		public void Save()
		{
			if( IsPasswordChanged() )
			{
				// save it in hidden
				hfPasswordOrRandom.Value = txtPassword.Text;
			}
			else
			{
				// keep random
				hfPasswordOrRandom.Value = hfRandom.Value;
			}
		}
	}
}
