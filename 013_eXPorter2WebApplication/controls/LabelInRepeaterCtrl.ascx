<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LabelInRepeaterCtrl" %>
<asp:Label ID="lbl" runat="server" />
