<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.WaitPanelCtrl" %>
<asp:Image ID="Image2" runat="server" ImageUrl="~/images/blank.gif" />
<asp:Literal ID="LiteralExporting" runat="server" /><span id="spanDots" runat="server"></span>
<a id="linkAbort" runat="server" href="#">Abort</a>
