<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrillPathValueColumnCtrl" %>
<span class="js_valueColumn"><asp:CheckBox ID="chkIsVisible" runat="server" CssClass="js_valVisible" Text="Visible" />
<asp:Label ID="lblCaption" runat="server" /> caption <asp:TextBox ID="txtCaption" runat="server" CssClass="js_valCaption" />
colour <asp:TextBox ID="txtColor" runat="server" CssClass="js_valColor" /></span>
