<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DecimalFixStartCtrl" %>
<asp:Label ID="lblTitle" runat="server" Text="Decimal fix" />
<asp:Panel ID="pnlDictCriteria" runat="server">
<asp:Label ID="Label123" runat="server" Text="The decimal fix reads the number of decimals of each numeric column of the chosen tables from the data dictionary (F9801, F9210) and gives each such column a computed field that divides it accordingly. Work starts it." />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonWork" runat="server" Text="Work" OnClick="ButtonWork_Click" />
