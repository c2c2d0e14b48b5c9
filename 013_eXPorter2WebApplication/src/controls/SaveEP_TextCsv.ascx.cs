/*
 * Lets the user switch Text and CSV export outputs on or off and edit each output's folder, file
 * name, delimiters and copy-name formula. MyDataBind fills the inputs from existing option
 * objects, or from fixed defaults when an object is null. GatherData_Text and GatherData_Csv later
 * read the same inputs back into new option objects, and return null for a format whose checkbox
 * is unchecked. OnPreRender hands the client IDs of the inputs to a client-side manager object.
 * The browse buttons pass folder and file choosing to the hosting SaveEP page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Common;

using eXPorter2Logic.sql;
using eXPorter2Logic.reportExport;

namespace eXPorter2WebApplication.controls
{
public partial class SaveEP_TextCsv : eControl
{
    protected void Page_Load(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// A null argument means that format has no saved settings, so defaults are shown and its
    /// checkbox keeps whatever state it already had; the same applies to each copy checkbox when no
    /// copy formula exists.
    /// </summary>
    public void MyDataBind(EPTextExportOptions textOptions, EPCsvExportOptions csvOptions)
    {
        #region Text

        if(textOptions != null)
        {
            CheckBoxText.Checked = true;
            // The stored folder is turned into display text here, and GatherData_Text turns the
            // edited text back with DisplayTextToRelativeDir.
            TextBoxTextDestinationFolder.Text = CExportReportManager.GenerateDisplayFolder(textOptions.destFolder);
            TextBoxTextFileName.Text = textOptions.fileName;
            TextBoxTextFileExt.Text = textOptions.fileExt;
            TextBoxRowDel.Text = textOptions.rowDelimiter;
            TextBoxColDel.Text = textOptions.colDelimiter;

            // The copy checkbox is only ever set to checked here, never unchecked, and only when a
            // non-empty formula exists.
            if(!String.IsNullOrEmpty(textOptions.outputFileCopyFormula))
            {
                CheckBoxTextMakeCopy.Checked = true;
                txtTextCopyFileName.Text = textOptions.outputFileCopyFormula;
            }
        }
        else
        {
            //tomar los valores por defecto
            TextBoxTextDestinationFolder.Text = CExportReportManager.GenerateDefaultDisplayFolder();
            TextBoxTextFileExt.Text = ".txt";
            // These defaults are the two-character texts backslash-n and backslash-t, not real
            // newline and tab characters; GatherData_Text passes them on exactly as typed.
            TextBoxRowDel.Text = "\\n";
            TextBoxColDel.Text = "\\t";
        }

        #endregion

        #region CSV

        if(csvOptions != null)
        {           
            CheckBoxCsv.Checked = true;
            TextBoxCsvDestinationFolder.Text = CExportReportManager.GenerateDisplayFolder(csvOptions.destFolder);
            TextBoxCsvFileName.Text = csvOptions.fileName;
            chkCsvIncludeHeaders.Checked = csvOptions.includeHeaders;
            txtCsvColDelimiter.Text = csvOptions.colDelimiter;

            if (!String.IsNullOrEmpty(csvOptions.outputFileCopyFormula))
            {
                CheckBoxCsvMakeCopy.Checked = true;
                txtCsvCopyFileName.Text = csvOptions.outputFileCopyFormula; 
            }
        }
        else
        {
            //tomar los valores por defecto
            TextBoxCsvDestinationFolder.Text = CExportReportManager.GenerateDefaultDisplayFolder();
            // CSV defaults are headers included and a semicolon column delimiter.
            chkCsvIncludeHeaders.Checked = true;
            txtCsvColDelimiter.Text = ";";
        }
        #endregion
    }

    public EPTextExportOptions GatherData_Text()
    {
        if (CheckBoxText.Checked)
        {
            EPTextExportOptions opt = null;

            // Folder, name and extension are trimmed, but the delimiters below are not, so a space
            // typed as a delimiter is kept.
            string destFolder = CExportReportManager.DisplayTextToRelativeDir(TextBoxTextDestinationFolder.Text.Trim());            

            string fName = TextBoxTextFileName.Text.Trim();

            string fileExt = TextBoxTextFileExt.Text.Trim();

            string rDel = TextBoxRowDel.Text;

            string cDel = TextBoxColDel.Text;

            string textCopyName = null;

            // With the copy box unchecked the copy name stays null; otherwise slashes are removed
            // from the trimmed formula before it is stored.
            if(CheckBoxTextMakeCopy.Checked)
            {
                textCopyName = FileCopyFileNameBuilder.RemoveSlashesFromFilename(txtTextCopyFileName.Text.Trim());
            }

            // The constructor takes the column delimiter before the row delimiter, which is the
            // reverse of the order the values are read above.
            opt = new EPTextExportOptions(destFolder, fName, cDel, rDel, fileExt, textCopyName);

            

            return opt;
        }
        
        // Returns null when Text output is unchecked, even if its fields hold values.
        return null;
    }

    public EPCsvExportOptions GatherData_Csv()
    {
        if (CheckBoxCsv.Checked)
        {
            EPCsvExportOptions opt = null;

            string destFolder = CExportReportManager.DisplayTextToRelativeDir(TextBoxCsvDestinationFolder.Text.Trim());

            string fName = TextBoxCsvFileName.Text.Trim();

            bool includeHeaders = chkCsvIncludeHeaders.Checked;

            string cDel = txtCsvColDelimiter.Text;

            string csvCopyName = null;

            if (CheckBoxCsvMakeCopy.Checked)
            {
                csvCopyName = FileCopyFileNameBuilder.RemoveSlashesFromFilename(txtCsvCopyFileName.Text.Trim());
            }           

            // Built the same way as the Text options, with a header flag in place of the extension
            // and row delimiter.
            opt = new EPCsvExportOptions(destFolder, fName, includeHeaders, cDel, csvCopyName);



            return opt;
        }

        return null;
    }   

    /// <summary>
    /// Client IDs depend on the naming container the control sits in, so they are written into
    /// script on every render instead of being fixed in the script file.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        // ya que los controles de esta vista pueden agregarse a traves del WizardSaveViews
        sb.Append("exp_saveEP_TextCsvManager.CheckBoxText_Id = '" + CheckBoxText.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.ButtonBrowseFolderText_Id = '" + ButtonBrowseFolderText.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.ButtonBrowseFileText_Id = '" + ButtonBrowseFileText.ClientID + "';\r\n");
        
        sb.Append("exp_saveEP_TextCsvManager.TextBoxTextDestFolder_Id = '" + TextBoxTextDestinationFolder.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.TextBoxTextFileName_Id = '" + TextBoxTextFileName.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.TextBoxTextFileExt_Id = '" + TextBoxTextFileExt.ClientID + "';\r\n");

        sb.Append("exp_saveEP_TextCsvManager.TextBoxColDel_Id = '" + TextBoxColDel.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.TextBoxRowDel_Id = '" + TextBoxRowDel.ClientID + "';\r\n");

        sb.Append("exp_saveEP_TextCsvManager.CheckBoxCsv_Id = '" + CheckBoxCsv.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.ButtonBrowseFolderCsv_Id = '" + ButtonBrowseFolderCsv.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.ButtonBrowseFileCsv_Id = '" + ButtonBrowseFileCsv.ClientID + "';\r\n");
        
        sb.Append("exp_saveEP_TextCsvManager.TextBoxCsvDestFolder_Id = '" + TextBoxCsvDestinationFolder.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.TextBoxCsvFileName_Id = '" + TextBoxCsvFileName.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.chkCsvIncludeHeaders_Id = '" + chkCsvIncludeHeaders.ClientID + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.txtCsvColDelimiter_Id = '" + txtCsvColDelimiter.ClientID + "';\r\n");

        sb.Append("exp_saveEP_TextCsvManager.ValidationGroupText = '" + CustomValidatorTextFileName.ValidationGroup + "';\r\n");
        sb.Append("exp_saveEP_TextCsvManager.ValidationGroupCsv = '" + CustomValidatorCsvFileName.ValidationGroup + "';\r\n");

        sb.Append("exp_saveEP_TextCsvManager.vce_IdArray.push('" + ValidatorCalloutExtenderTextFileName.ClientID + "');\r\n");
        sb.Append("exp_saveEP_TextCsvManager.vce_IdArray.push('" + ValidatorCalloutExtenderCsvFileName.ClientID + "');\r\n");




        // Each assignment above runs before this line in the same startup block, and OnLoad then
        // starts after a 100 ms delay.
        sb.Append("setTimeout('exp_saveEP_TextCsvManager.OnLoad();', 100);\r\n");
        
        // The final true argument makes ScriptManager wrap the text in script tags.
        ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesTextCsv", sb.ToString(), true);

        base.OnPreRender(e);
    }

    /// <summary>
    /// The host page must be a SaveEP; any other page makes the cast throw, and the catch shows
    /// that error as an alert next to the clicked button.
    /// </summary>
    protected void ButtonBrowseFolderText_Click(object sender, System.EventArgs e)
    {
        try
        {
            SaveEP si = (SaveEP)Page;
            
            si.GetSaveEPCtrl().OnChooseFolder(EPExportOptions.EExportType.Text);

        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
        }
    }

    protected void ButtonBrowseFileText_Click(object sender, System.EventArgs e)
    {
        try
        {
            SaveEP si = (SaveEP)Page;            

            // Only this Text file browse passes a third argument of true; the CSV file browse call
            // below leaves it out.
            si.GetSaveEPCtrl().OnChooseFile(eXPorter2Logic.fileManager.EFSEntryType.text, EPExportOptions.EExportType.Text, true);            
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
        }
    }

    protected void ButtonBrowseFolderCsv_Click(object sender, System.EventArgs e)
    {
        try
        {
            SaveEP si = (SaveEP)Page;

            si.GetSaveEPCtrl().OnChooseFolder(EPExportOptions.EExportType.Csv);
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
        }
    }

    protected void ButtonBrowseFileCsv_Click(object sender, System.EventArgs e)
    {
        try
        {
            SaveEP si = (SaveEP)Page;
            
            si.GetSaveEPCtrl().OnChooseFile(eXPorter2Logic.fileManager.EFSEntryType.csv, EPExportOptions.EExportType.Csv);            
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
        }
    }    

    /// <summary>
    /// Only the two format checkboxes are disabled; the other inputs keep their enabled state.
    /// </summary>
    public void SetReadOnlyMode()
    {
        CheckBoxText.Enabled = false;
        CheckBoxCsv.Enabled = false;
    }
}
}
