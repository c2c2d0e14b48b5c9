<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuLPSchedulerDetailsCtrl" %>
<asp:LinkButton ID="LinkGoToDesignLP" runat="server" OnClick="LinkGoToDesignLP_Click" Text="Design LP" />
<asp:HyperLink ID="LinkMainLog" runat="server" Text="Main Log" />
<asp:HyperLink ID="LinkDetailedLog" runat="server" Text="Detailed Log" />
