<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SaveEP_Html" %>
<asp:CheckBox ID="CheckBoxHtml" runat="server" Text="Export to HTML" onclick="exp_saveEP_HtmlManager.OnLoad();" />
<table>
  <tr><td><asp:Label ID="htmllblDestinationFolder" runat="server" Text="Destination folder:" /></td>
      <td><ex:eTextBox ID="TextBoxDestinationFolder" runat="server" /> <asp:Button ID="ButtonBrowseFolder" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFolder_Click" /></td></tr>
  <tr><td><asp:Label ID="htmllblFileName" runat="server" Text="File name:" /></td>
      <td><ex:eTextBox ID="TextBoxFileName" runat="server" /> <asp:Button ID="ButtonBrowseFile" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFile_Click" />
        <asp:CustomValidator ID="CustomValidatorFileName" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_HtmlManager.ValidateFileName" ErrorMessage="Enter the file name." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFileName" runat="server" TargetControlID="CustomValidatorFileName" /></td></tr>
</table>
