<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SaveEP_TextCsv" %>
<asp:Panel ID="textPanel" runat="server">
  <asp:CheckBox ID="CheckBoxText" runat="server" Text="Export to a text file" onclick="exp_saveEP_TextCsvManager.OnLoad();" />
  <table>
    <tr><td><asp:Label ID="textlblDestinationFolder" runat="server" Text="Destination folder:" /></td>
        <td><ex:eTextBox ID="TextBoxTextDestinationFolder" runat="server" /> <asp:Button ID="ButtonBrowseFolderText" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFolderText_Click" /></td></tr>
    <tr><td><asp:Label ID="Label33" runat="server" Text="File name:" /></td>
        <td><ex:eTextBox ID="TextBoxTextFileName" runat="server" /> <asp:Button ID="ButtonBrowseFileText" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFileText_Click" />
          <asp:CustomValidator ID="CustomValidatorTextFileName" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_TextCsvManager.ValidateTextFileName" ErrorMessage="Enter the file name." />
          <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTextFileName" runat="server" TargetControlID="CustomValidatorTextFileName" /></td></tr>
    <tr><td><asp:Label ID="Label1" runat="server" Text="File extension:" /></td><td><ex:eTextBox ID="TextBoxTextFileExt" runat="server" /></td></tr>
    <tr><td><asp:Label ID="textlblColDelimiter" runat="server" Text="Column delimiter:" /></td><td><ex:eTextBox ID="TextBoxColDel" runat="server" /> <asp:Image ID="Image4" runat="server" ImageUrl="~/images/blank.gif" AlternateText="\t tab, \n new line" /></td></tr>
    <tr><td><asp:Label ID="textlblRowDelimiter" runat="server" Text="Row delimiter:" /></td><td><ex:eTextBox ID="TextBoxRowDel" runat="server" /></td></tr>
    <tr><td colspan="2"><asp:CheckBox ID="CheckBoxTextMakeCopy" runat="server" Text="Make a copy named" /> <asp:Image ID="Image1" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" />
        <ex:eTextBox ID="txtTextCopyFileName" runat="server" /> <asp:Image ID="imgArrowVar" runat="server" ImageUrl="~/images/blank.gif" AlternateText="variables" /></td></tr>
  </table>
</asp:Panel>
<asp:Panel ID="textCSVPanel" runat="server">
  <asp:CheckBox ID="CheckBoxCsv" runat="server" Text="Export to a CSV file" onclick="exp_saveEP_TextCsvManager.OnLoad();" />
  <table>
    <tr><td><asp:Label ID="textlblCSVDestinationFolder" runat="server" Text="Destination folder:" /></td>
        <td><ex:eTextBox ID="TextBoxCsvDestinationFolder" runat="server" /> <asp:Button ID="ButtonBrowseFolderCsv" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFolderCsv_Click" /></td></tr>
    <tr><td><asp:Label ID="textlblCSVFileName" runat="server" Text="File name:" /></td>
        <td><ex:eTextBox ID="TextBoxCsvFileName" runat="server" /> <asp:Button ID="ButtonBrowseFileCsv" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFileCsv_Click" />
          <asp:CustomValidator ID="CustomValidatorCsvFileName" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_TextCsvManager.ValidateCsvFileName" ErrorMessage="Enter the file name." />
          <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderCsvFileName" runat="server" TargetControlID="CustomValidatorCsvFileName" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="chkCsvIncludeHeaders" runat="server" Text="Include headers" /></td></tr>
    <tr><td><asp:Label ID="lbldd" runat="server" Text="Column delimiter:" /></td><td><ex:eTextBox ID="txtCsvColDelimiter" runat="server" /> <asp:Image ID="Image3" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /></td></tr>
    <tr><td colspan="2"><asp:CheckBox ID="CheckBoxCsvMakeCopy" runat="server" Text="Make a copy named" /> <asp:Image ID="imgInfoHelp" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" />
        <ex:eTextBox ID="txtCsvCopyFileName" runat="server" /> <asp:Image ID="Image2" runat="server" ImageUrl="~/images/blank.gif" AlternateText="variables" /></td></tr>
  </table>
</asp:Panel>
