<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SaveEP_Access" %>
<asp:CheckBox ID="CheckBoxAccess" runat="server" Text="Export to Access" onclick="exp_saveEP_AccessManager.OnLoad();" />
<table>
  <tr><td><asp:Label ID="accesslblDestinationFolder" runat="server" Text="Destination folder:" /></td>
      <td><ex:eTextBox ID="TextBoxDestinationFolder" runat="server" /> <asp:Button ID="ButtonBrowseFolder" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFolder_Click" /></td></tr>
  <tr><td><asp:Label ID="accesslblDBName" runat="server" Text="Database name:" /></td>
      <td><ex:eTextBox ID="TextBoxDatabaseName" runat="server" /> <asp:Button ID="ButtonBrowseFile" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFile_Click" />
        <asp:CustomValidator ID="CustomValidatorDatabaseName" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_AccessManager.ValidateDatabaseName" ErrorMessage="Enter the database name." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDatabaseName" runat="server" TargetControlID="CustomValidatorDatabaseName" /></td></tr>
  <tr><td><asp:Label ID="accesslblTableName" runat="server" Text="Table name:" /></td>
      <td><ex:eTextBox ID="TextBoxTableName" runat="server" />
        <asp:CustomValidator ID="CustomValidatorTableName" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_AccessManager.ValidateTableName" ErrorMessage="Enter the table name." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTableName" runat="server" TargetControlID="CustomValidatorTableName" /></td></tr>
  <tr><td></td><td><asp:CheckBox ID="chk2007FileFormat" runat="server" Text="Access 2007 format (.accdb)" /></td></tr>
  <tr><td><asp:Label ID="accesslblBehave" runat="server" Text="When the table exists:" /></td>
      <td><asp:Panel ID="PanelExcelReplace" runat="server">
        <asp:RadioButton ID="rbAccessReplace1" runat="server" GroupName="AccessReplace" Text="replace the table" Checked="true" /><br />
        <asp:RadioButton ID="rbAccessReplace2" runat="server" GroupName="AccessReplace" Text="clear the table" />
      </asp:Panel></td></tr>
</table>
