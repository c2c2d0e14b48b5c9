<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPDetailsCtrl" %>
<asp:Label ID="lblTitle" runat="server" Text="EP details" />
<table>
  <tr><td><asp:Label ID="lblEPName" runat="server" Text="Name:" /></td><td><asp:Label ID="LabelEPName" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblEPType" runat="server" Text="Type:" /></td><td><asp:Label ID="LabelEPType" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblDescription" runat="server" Text="Description:" /></td><td><asp:Label ID="LabelDescription" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblDictionaryName" runat="server" Text="Dictionary:" /></td><td><asp:Label ID="LabelDictionaryName" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblRuntimeVariables" runat="server" Text="Runtime variables:" /></td><td><asp:Label ID="LabelRuntimeVariables" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblOwner" runat="server" Text="Owner:" /></td><td><asp:Label ID="LabelOwner" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblDateCreated" runat="server" Text="Created:" /></td><td><asp:Label ID="LabelDateCreated" runat="server" /></td></tr>
</table>
<asp:Panel ID="PanelExcel" runat="server" Visible="false">
  <asp:Label ID="lblSettings" runat="server" Text="Excel settings" />
  <table>
    <tr><td><asp:Label ID="lblFileName" runat="server" Text="Workbook:" /></td><td><asp:Label ID="LabelExcelFileName" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblSheetName" runat="server" Text="Worksheet:" /></td><td><asp:Label ID="LabelSheetName" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblStartRow" runat="server" Text="Start row:" /></td><td><asp:Label ID="LabelStartRow" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblStartColumn" runat="server" Text="Start column:" /></td><td><asp:Label ID="LabelStartColumn" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblBehaviour" runat="server" Text="Behaviour:" /></td><td><asp:Label ID="LabelExcelBehaviour" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblNoRows" runat="server" Text="Number of records:" /></td><td><asp:Label ID="LabelNoRows" runat="server" /></td></tr>
  </table>
</asp:Panel>
<asp:Label ID="lblShowColumnHeaders" runat="server" Text="Column headers:" />
<asp:RadioButtonList ID="RblShowHeader" runat="server" RepeatDirection="Horizontal">
  <asp:ListItem Value="1" Text="Show" Selected="True" />
  <asp:ListItem Value="0" Text="Suppress" />
</asp:RadioButtonList>
<asp:Panel ID="PanelAccess" runat="server" Visible="false">
  <asp:Label ID="lblAccessSettings" runat="server" Text="Access settings" />
  <table>
    <tr><td><asp:Label ID="lblDatabaseName" runat="server" Text="Database:" /></td><td><asp:Label ID="LabelAccessDatabaseName" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblTableName" runat="server" Text="Table:" /></td><td><asp:Label ID="LabelAccessTableName" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblAccessBehaviour" runat="server" Text="Behaviour:" /></td><td><asp:Label ID="LabelAccessBehaviour" runat="server" /></td></tr>
  </table>
</asp:Panel>
<asp:Panel ID="PanelXml" runat="server" Visible="false">
  <asp:Label ID="lblXMLSettings" runat="server" Text="XML settings" />
  <asp:Label ID="lblXMLFileName" runat="server" Text="File:" /> <asp:Label ID="LabelXmlFileName" runat="server" />
</asp:Panel>
<asp:Panel ID="PanelHtml" runat="server" Visible="false">
  <asp:Label ID="lblHTMSettings" runat="server" Text="HTML settings" />
  <asp:Label ID="lblHTMFileName" runat="server" Text="File:" /> <asp:Label ID="LabelHtmlFileName" runat="server" />
</asp:Panel>
<asp:Panel ID="PanelText" runat="server" Visible="false">
  <asp:Label ID="lblTXTSettings" runat="server" Text="Text settings" />
  <table>
    <tr><td><asp:Label ID="lblTXTFileName" runat="server" Text="File:" /></td><td><asp:Label ID="LabelTextFileName" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblColDelim" runat="server" Text="Column delimiter:" /></td><td><asp:Label ID="TextColDelimiter" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblRowDelim" runat="server" Text="Row delimiter:" /></td><td><asp:Label ID="LabelRowDelimiter" runat="server" /></td></tr>
  </table>
</asp:Panel>
<asp:Panel ID="PanelCsv" runat="server" Visible="false">
  <asp:Label ID="lblCSVSettings" runat="server" Text="CSV settings" />
  <asp:Label ID="lblCSVFileName" runat="server" Text="File:" /> <asp:Label ID="LabelCsvFileName" runat="server" />
</asp:Panel>
<asp:Panel ID="PanelSQL" runat="server" Visible="false">
  <asp:Label ID="lblSQLSettings" runat="server" Text="SQL Server settings" />
  <table>
    <tr><td><asp:Label ID="lblSQLServerName" runat="server" Text="Server:" /></td><td><asp:Label ID="LabelSQLServerName" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblSQLDatabase" runat="server" Text="Database:" /></td><td><asp:Label ID="LabelSQLDatabase" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblSQLTableName" runat="server" Text="Table:" /></td><td><asp:Label ID="LabelSQLTableName" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblSQLBehaviour" runat="server" Text="Behaviour:" /></td><td><asp:Label ID="LabelSQLBehaviour" runat="server" /></td></tr>
  </table>
</asp:Panel>
<asp:CheckBox ID="chkCopyFiles" runat="server" Text="Copy the EP's files first" />
<asp:Button ID="ButtonRun" runat="server" Text="Run" OnClick="ButtonRun_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
