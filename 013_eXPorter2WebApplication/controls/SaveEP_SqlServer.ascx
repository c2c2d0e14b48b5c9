<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SaveEP_SqlServer" %>
<asp:CheckBox ID="CheckBoxSqlServer" runat="server" Text="Export to a SQL Server table" onclick="exp_saveEP_SqlServerManager.OnLoad();" />
<table>
  <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="1. Server" /></td></tr>
  <tr><td><asp:RadioButton ID="rbSelect" runat="server" GroupName="SqlServer" Text="Select:" /></td>
      <td><ex:eDropDownList ID="ddlServer" runat="server" EmptyItemValue="" />
        <asp:ImageButton ID="ImgButtonRefreshServers" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Refresh" ToolTip="Refresh" CausesValidation="false" OnClick="ImgButtonRefreshServers_Click" />
        <asp:CustomValidator ID="CustomValidatorSelectServer" runat="server" ValidationGroup="SaveEPSqlServer" Display="Dynamic" ClientValidationFunction="exp_saveEP_SqlServerManager.ValidateSelectServer" ErrorMessage="Select a server." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSelectServer" runat="server" TargetControlID="CustomValidatorSelectServer" /></td></tr>
  <tr><td><asp:RadioButton ID="rbSpecify" runat="server" GroupName="SqlServer" Text="Specify:" Checked="true" /></td>
      <td><ex:eTextBox ID="TextBoxSpecify" runat="server" />
        <asp:CustomValidator ID="CustomValidatorSpecifyServer" runat="server" ValidationGroup="SaveEPSqlServer" Display="Dynamic" ClientValidationFunction="exp_saveEP_SqlServerManager.ValidateSpecifyServer" ErrorMessage="Enter the server." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderSpecifyServer" runat="server" TargetControlID="CustomValidatorSpecifyServer" />
        <asp:Button ID="ButtonServerNext" runat="server" Text="Next" ValidationGroup="SaveEPSqlServer" OnClick="ButtonServerNext_Click" />
        <asp:Button ID="ButtonHidden1" runat="server" style="display:none" CausesValidation="false" />
        <ajaxToolkit:AnimationExtender ID="ae1" runat="server" TargetControlID="ButtonHidden1" /></td></tr>
  <tr><td colspan="2"><asp:Label ID="sqllblSecurity" runat="server" Text="2. Sign-in" /></td></tr>
  <tr><td><asp:Label ID="sqllblUserID" runat="server" Text="User ID:" /></td><td><ex:eTextBox ID="TextBoxUserID" runat="server" /></td></tr>
  <tr><td><asp:Label ID="sqllblPassword" runat="server" Text="Password:" /></td><td><ex:eTextBox ID="TextBoxPassword" runat="server" TextMode="Password" /></td></tr>
  <tr><td></td><td><asp:CheckBox ID="CheckBoxNTAuth" runat="server" Text="Windows authentication" onclick="exp_saveEP_SqlServerManager.OnLoad();" />
        <asp:Button ID="ButtonSecurityNext" runat="server" Text="Next" CausesValidation="false" OnClick="ButtonSecurityNext_Click" />
        <asp:Button ID="ButtonHidden2" runat="server" style="display:none" CausesValidation="false" />
        <ajaxToolkit:AnimationExtender ID="ae2" runat="server" TargetControlID="ButtonHidden2" /></td></tr>
  <tr><td colspan="2">3. Table</td></tr>
  <tr><td><asp:Label ID="sqllblDatabase" runat="server" Text="Database:" /></td>
      <td><ex:eDropDownList ID="ddlDatabase" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
        <asp:CustomValidator ID="CustomValidatorDatabase" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_SqlServerManager.ValidateDatabase" ErrorMessage="Select a database." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDatabase" runat="server" TargetControlID="CustomValidatorDatabase" />
        <asp:CustomValidator ID="CustomValidatorDBDisabled" runat="server" ValidationGroup="SaveEPSqlServerDB" Display="Dynamic" ClientValidationFunction="exp_saveEP_SqlServerManager.ValidateDBDisabled" ErrorMessage="Press Next to list the server's databases first." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDBDisabled" runat="server" TargetControlID="CustomValidatorDBDisabled" /></td></tr>
  <tr><td><asp:Label ID="sqllblTableName" runat="server" Text="Table name:" /></td>
      <td><ex:eTextBox ID="TextBoxTableName" runat="server" />
        <asp:CustomValidator ID="CustomValidatorTableName" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_SqlServerManager.ValidateTableName" ErrorMessage="Enter the table name." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTableName" runat="server" TargetControlID="CustomValidatorTableName" /></td></tr>
  <tr><td>When the table exists:</td>
      <td><asp:Panel ID="PanelRbl" runat="server">
        <asp:RadioButton ID="rbSqlServerReplace1" runat="server" GroupName="SqlServerReplace" Text="drop and create the table" Checked="true" /><br />
        <asp:RadioButton ID="rbSqlServerReplace2" runat="server" GroupName="SqlServerReplace" Text="append the rows" /><br />
        <asp:RadioButton ID="rbSqlServerReplace3" runat="server" GroupName="SqlServerReplace" Text="delete the rows first" />
      </asp:Panel></td></tr>
</table>
