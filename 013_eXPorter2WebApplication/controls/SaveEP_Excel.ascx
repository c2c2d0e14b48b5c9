<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SaveEP_Excel" %>
<asp:CheckBox ID="CheckBoxExcel" runat="server" Text="Export to Excel" onclick="exp_saveEP_ExcelManager.OnLoad();" />
<table>
  <tr><td><asp:Label ID="excellblDestinationFolder" runat="server" Text="Destination folder:" /></td>
      <td><ex:eTextBox ID="TextBoxExcelDestFolder" runat="server" /> <asp:Button ID="ButtonBrowseFolder" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFolder_Click" /></td></tr>
  <tr><td><asp:Label ID="excellblWorkbookName" runat="server" Text="Workbook name:" /></td>
      <td><ex:eTextBox ID="TextBoxExcelWorkbookName" runat="server" /> <asp:Button ID="ButtonBrowseFile" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFile_Click" />
        <asp:CustomValidator ID="CustomValidatorWorkbook" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_ExcelManager.ValidateWorkbook" ErrorMessage="Enter the workbook name." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderWorkbook" runat="server" TargetControlID="CustomValidatorWorkbook" /></td></tr>
  <tr><td><asp:Label ID="LabelExcelSheetName" runat="server" Text="Sheet name:" /></td>
      <td><ex:eTextBox ID="TextBoxExcelSheetName" runat="server" />
        <asp:CustomValidator ID="CustomValidatorSheet" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_ExcelManager.ValidateSheet" ErrorMessage="Enter the sheet name." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSheet" runat="server" TargetControlID="CustomValidatorSheet" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator_SheetName" runat="server" ControlToValidate="TextBoxExcelSheetName" ValidationGroup="SaveEP" Display="Dynamic"
            ValidationExpression="<%$ Resources:RegexStrings, ValidSheetName %>" ErrorMessage="The sheet name may hold only letters, digits and underscores, and must not start with a digit." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSheet2" runat="server" TargetControlID="RegularExpressionValidator_SheetName" /></td></tr>
  <tr><td><asp:Label ID="Label1" runat="server" Text="Start cell:" /></td>
      <td><ex:eTextBox ID="TextBoxCell" runat="server" Text="A1" />
        <asp:CustomValidator ID="CustomValidatorCell" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_ExcelManager.ValidateCell" ErrorMessage="Enter a cell such as A1." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderCell" runat="server" TargetControlID="CustomValidatorCell" /></td></tr>
  <tr><td><asp:Label ID="excellblBehave" runat="server" Text="When the workbook exists:" /></td>
      <td><asp:Panel ID="PanelExcelReplace" runat="server">
        <asp:RadioButton ID="rbExcelReplace1" runat="server" GroupName="ExcelReplace" Text="add the export" /><br />
        <asp:RadioButton ID="rbExcelReplace2" runat="server" GroupName="ExcelReplace" Text="export over the whole sheet" Checked="true" /><br />
        <asp:RadioButton ID="rbExcelReplace3" runat="server" GroupName="ExcelReplace" Text="export over the rows exported before" /><br />
        <asp:RadioButton ID="rbExcelReplace4" runat="server" GroupName="ExcelReplace" Text="export over the whole workbook" />
      </asp:Panel></td></tr>
  <tr><td><asp:Label ID="excellblNumOfRecToExp" runat="server" Text="Number of records to export (0: all):" /></td>
      <td><ex:eTextBox ID="TextBoxExcelNumOfRecs" runat="server" Text="0" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="TextBoxExcelNumOfRecs" FilterType="Numbers" />
        <asp:CustomValidator ID="CustomValidatorNumOfRecs" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_ExcelManager.ValidateNumOfRecs" ErrorMessage="Enter a number." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderNumOfRecs" runat="server" TargetControlID="CustomValidatorNumOfRecs" /></td></tr>
  <tr><td colspan="2">
    <asp:CheckBox ID="CheckBoxExcelSuppress" runat="server" Text="Suppress headers" /><br />
    <asp:CheckBox ID="CheckBoxNoDataUpdating" runat="server" Text="Do not update data" /> <asp:Image ID="imgInfoHelp3" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><br />
    <asp:CheckBox ID="CheckBoxAllowMacros" runat="server" Text="Workbook with macros (.xlsm)" /><br />
    <asp:CheckBox ID="CheckBoxUseStyles" runat="server" Text="Use styles" /><br />
    <asp:CheckBox ID="CheckBoxClearFormatting" runat="server" Text="Clear formatting" /> <asp:Image ID="imgInfoHelp2" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><br />
    <asp:CheckBox ID="CheckBoxMakeCopy" runat="server" Text="Make a copy named" /> <asp:Image ID="imgInfoHelp" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" />
    <ex:eTextBox ID="txtCopyFileName" runat="server" /> <asp:Image ID="imgArrowVar" runat="server" ImageUrl="~/images/blank.gif" AlternateText="variables" />
  </td></tr>
</table>
