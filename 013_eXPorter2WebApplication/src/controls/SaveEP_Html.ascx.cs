/*
 * Edits the HTML export options of a save dialog. MyDataBind loads existing options into the
 * checkbox and text boxes, GatherData reads them back, and OnPreRender passes the client IDs to a
 * browser-side manager. The browse buttons hand the choice of folder or file to the owning SaveEP
 * page's control.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.fileManager;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
	public partial class SaveEP_Html : eXPorter2Controls.eControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		}

		public void MyDataBind(EPHtmlExportOptions options)
		{
			// Null options mean HTML export is off: only the default folder is filled in, and the
			// checkbox keeps its current state.
			if (options != null)
			{
				CheckBoxHtml.Checked = true;

				this.TextBoxDestinationFolder.Text = CExportReportManager.GenerateDisplayFolder(options.destFolder);
				this.TextBoxFileName.Text = options.fileName;
			}
			else
			{
				this.TextBoxDestinationFolder.Text = CExportReportManager.GenerateDefaultDisplayFolder();
			}
		}

		public EPHtmlExportOptions GatherData()
		{
			// An unchecked box yields null, the same value MyDataBind reads as export disabled.
			// The folder text is converted from display form back to a relative directory.
			if (CheckBoxHtml.Checked)
			{
				string htmlFolder = CExportReportManager.DisplayTextToRelativeDir(this.TextBoxDestinationFolder.Text.Trim());
				string htmlFileName = this.TextBoxFileName.Text.Trim();

				return new EPHtmlExportOptions(htmlFolder, htmlFileName);
			}
			else return null;
		}

		protected override void OnPreRender(EventArgs e)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("exp_saveEP_HtmlManager.CheckBoxHtml_Id = '" + CheckBoxHtml.ClientID + "';\r\n");

			sb.Append("exp_saveEP_HtmlManager.ButtonBrowseFolder_Id = '" + ButtonBrowseFolder.ClientID + "';\r\n");
			sb.Append("exp_saveEP_HtmlManager.ButtonBrowseFile_Id = '" + ButtonBrowseFile.ClientID + "';\r\n");

			sb.Append("exp_saveEP_HtmlManager.TextBoxDestFolder_Id = '" + TextBoxDestinationFolder.ClientID + "';\r\n");
			sb.Append("exp_saveEP_HtmlManager.TextBoxFileName_Id = '" + TextBoxFileName.ClientID + "';\r\n");

			sb.Append("exp_saveEP_HtmlManager.ValidationGroup = '" + this.CustomValidatorFileName.ValidationGroup + "';\r\n");
			sb.Append("exp_saveEP_HtmlManager.vce_IdArray.push('" + this.ValidatorCalloutExtenderFileName.ClientID + "');\r\n");

			// OnLoad runs 100 ms after startup, after the IDs above have been assigned.
			sb.Append("setTimeout('exp_saveEP_HtmlManager.OnLoad();', 100);\r\n");

			// Registering through ScriptManager makes the script run after partial postbacks as
			// well as after full page loads.
			ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesHtml", sb.ToString(), true);

			base.OnPreRender(e);
		}

		protected void ButtonBrowseFolder_Click(object sender, EventArgs e)
		{
			try
			{
				// The cast throws when the control sits on another page; that error, like any
				// error from the chooser, is shown as an alert on the clicked button.
				SaveEP ownerPage = (SaveEP)this.Page;

				ownerPage.GetSaveEPCtrl().OnChooseFolder(EPExportOptions.EExportType.Html);
			}
			catch (Exception E)
			{
				WebUtils.Alert(MyError.Print(E), "error", sender as Control);
			}
		}
		protected void ButtonBrowseFile_Click(object sender, EventArgs e)
		{
			try
			{
				SaveEP ownerPage = (SaveEP)this.Page;

				ownerPage.GetSaveEPCtrl().OnChooseFile(EFSEntryType.html, EPExportOptions.EExportType.Html);
			}
			catch (Exception E)
			{
				WebUtils.Alert(MyError.Print(E), "error", sender as Control);
			}
		}

		public void SetReadOnlyMode()
		{
			CheckBoxHtml.Enabled = false;
		}
	}
}
