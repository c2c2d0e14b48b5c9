<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrilldownSetItemInitCtrl" %>
<li class="js_setItem"><span class="js_setItemId" style="display:none"><asp:Label ID="lblIdDrilldown" runat="server" /></span><asp:Label ID="lblName" runat="server" CssClass="js_setItemName" /></li>
