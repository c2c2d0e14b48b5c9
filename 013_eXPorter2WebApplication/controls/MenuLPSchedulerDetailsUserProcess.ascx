<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuLPSchedulerDetailsUserProcessCtrl" %>
<asp:HyperLink ID="LinkMainLog" runat="server" Text="Main Log" />
<asp:HyperLink ID="LinkDetailedLog" runat="server" Text="Detailed Log" />
