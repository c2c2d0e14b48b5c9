<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ModifySqlCtrl" %>
<div id="Div_ajax" runat="server">
  <asp:Label ID="lblTitle" runat="server" Text="SQL of the report" />
  <asp:Label ID="LabelNotAllowed" runat="server" Text="You are not allowed to modify the SQL." />
  <br /><asp:Label ID="LabelModified" runat="server" Text="Modified SQL:" /><br />
  <asp:TextBox ID="TextBoxSqlModified" runat="server" TextMode="MultiLine" Rows="12" Columns="100" />
  <br /><asp:Label ID="LabelOriginal" runat="server" Text="SQL built from the design:" /><br />
  <asp:TextBox ID="TextBoxSqlOriginal" runat="server" TextMode="MultiLine" Rows="12" Columns="100" ReadOnly="true" />
  <br />
  <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
  <asp:Button ID="ButtonRestore" runat="server" Text="Restore" OnClick="ButtonRestore_Click" />
  <asp:Button ID="ButtonModify" runat="server" Text="Modify" OnClick="ButtonModify_Click" />
  <asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
</div>
