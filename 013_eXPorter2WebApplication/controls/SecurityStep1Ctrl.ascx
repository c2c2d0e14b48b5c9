<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SecurityStep1Ctrl" %>
<asp:Label ID="LabelStep1" runat="server" Text="Choose whose rights to set: one user's, one user group's, or those of one object." />
