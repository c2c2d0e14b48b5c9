<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DeleteDrilldownCtrl" %>
<li><asp:Label ID="lblName" runat="server" /> (created by <asp:Label ID="lblCreator" runat="server" />)</li>
