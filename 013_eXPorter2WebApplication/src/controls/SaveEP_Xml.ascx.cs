/*
 * Edits the XML part of an export's save options. MyDataBind fills the form from an
 * EPXmlExportOptions, and GatherData builds one back from the form, returning null when XML output
 * is unchecked. The browse buttons hand folder or file choosing to the hosting SaveEP page.
 * OnPreRender passes the control's client IDs to the exp_saveEP_XmlManager script.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.reportExport;

namespace eXPorter2WebApplication.controls
{
	public partial class SaveEP_Xml : eXPorter2Controls.eControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		}

		public void MyDataBind(EPXmlExportOptions options)
		{
			// Null options leave the XML checkbox as it is and only fill in the default
			// destination folder.
			if(options != null)
			{
				CheckBoxXml.Checked = true;
				TextBoxDestinationFolder.Text = CExportReportManager.GenerateDisplayFolder(options.destFolder);
				TextBoxFileName.Text = options.fileName;
				// The copy checkbox is ticked only when a copy formula is stored.
				if(!string.IsNullOrEmpty(options.outputFileCopyFormula))
				{
					CheckBoxMakeCopy.Checked = true;
					txtCopyFileName.Text = options.outputFileCopyFormula;
				}
			}
			else
			{
				TextBoxDestinationFolder.Text = CExportReportManager.GenerateDefaultDisplayFolder();
			}
		}
		public EPXmlExportOptions GatherData()
		{
			if(CheckBoxXml.Checked)
			{
				// Converts the displayed folder text back into a relative directory, the reverse
				// of GenerateDisplayFolder in MyDataBind.
				var destFolder = CExportReportManager.DisplayTextToRelativeDir(TextBoxDestinationFolder.Text.Trim());
				string fileName = TextBoxFileName.Text.Trim();
				string outputFileCopyFormula = null;
				if(CheckBoxMakeCopy.Checked)
					outputFileCopyFormula = FileCopyFileNameBuilder.RemoveSlashesFromFilename(txtCopyFileName.Text.Trim());
				return new EPXmlExportOptions(destFolder, fileName, outputFileCopyFormula);
			}
			else
				return null;
		}
		protected override void OnPreRender(EventArgs e)
		{
			var sb = new StringBuilder();
			sb.Append("exp_saveEP_XmlManager.CheckBoxXml_Id = '" + CheckBoxXml.ClientID + "';\r\n");
			sb.Append("exp_saveEP_XmlManager.ButtonBrowseFolder_Id = '" + ButtonBrowseFolder.ClientID + "';\r\n");
			sb.Append("exp_saveEP_XmlManager.ButtonBrowseFile_Id = '" + ButtonBrowseFile.ClientID + "';\r\n");
			sb.Append("exp_saveEP_XmlManager.TextBoxDestFolder_Id = '" + TextBoxDestinationFolder.ClientID + "';\r\n");
			sb.Append("exp_saveEP_XmlManager.TextBoxFileName_Id = '" + TextBoxFileName.ClientID + "';\r\n");
			sb.Append("exp_saveEP_XmlManager.ValidationGroup = '" + CustomValidatorFileName.ValidationGroup + "';\r\n");
			sb.Append("exp_saveEP_XmlManager.vce_IdArray.push('" + ValidatorCalloutExtenderFileName.ClientID + "');\r\n");
			// The script's OnLoad runs 100 ms later, after the ID assignments above have run.
			sb.Append("setTimeout('exp_saveEP_XmlManager.OnLoad();', 100);\r\n");
			ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesXml", sb.ToString(), true);

			base.OnPreRender(e);
		}

		protected void ButtonBrowseFolder_Click(object sender, EventArgs e)
		{
			try
			{
				// The cast requires the control to sit on a SaveEP page; on any other page it
				// throws and the catch shows an alert.
				var savePDF = (SaveEP)this.Page;
				savePDF.GetSaveEPCtrl().OnChooseFolder(EPExportOptions.EExportType.XML);
			}
			catch(Exception exc)
			{
				WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
			}
		}
		protected void ButtonBrowseFile_Click(object sender, EventArgs e)
		{
			try
			{
				var savePDF = (SaveEP)this.Page;
				savePDF.GetSaveEPCtrl().OnChooseFile(EFSEntryType.xml, EPExportOptions.EExportType.XML);
			}
			catch(Exception exc)
			{
				WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
			}
		}

		public void SetReadOnlyMode()
		{
			CheckBoxXml.Enabled = false;
		}
	}
}
