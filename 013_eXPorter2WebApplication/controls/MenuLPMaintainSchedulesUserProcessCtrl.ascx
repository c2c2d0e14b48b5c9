<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuLPMaintainSchedulesUserProcessCtrl" %>
<asp:LinkButton ID="LinkScheduler" runat="server" OnClick="LinkScheduler_Click" Text="Scheduler" />
<asp:HyperLink ID="LinkMainLog" runat="server" Text="Main Log" />
<asp:HyperLink ID="LinkDetailedLog" runat="server" Text="Detailed Log" />
