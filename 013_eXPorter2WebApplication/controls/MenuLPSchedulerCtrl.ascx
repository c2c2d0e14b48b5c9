<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuLPSchedulerCtrl" %>
<asp:LinkButton ID="LinkGoToDesignLP" runat="server" OnClick="LinkGoToDesignLP_Click" Text="Design LP" />
<asp:LinkButton ID="LinkMaintainSchedules" runat="server" OnClick="LinkMaintainSchedules_Click" Text="Maintain Schedules" />
<asp:HyperLink ID="LinkMainLog" runat="server" Text="Main Log" />
<asp:HyperLink ID="LinkDetailedLog" runat="server" Text="Detailed Log" />
