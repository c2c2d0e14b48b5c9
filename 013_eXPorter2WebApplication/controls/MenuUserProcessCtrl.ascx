<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuUserProcessCtrl" %>
<asp:LinkButton ID="LinkEPs" runat="server" OnClick="LinkEPs_Click" Text="EPs" />
<asp:LinkButton ID="LinkLPs" runat="server" OnClick="LinkLPs_Click" Text="LPs" />
<asp:LinkButton ID="LinkOutputs" runat="server" OnClick="LinkOutputs_Click" Text="Outputs" />
<asp:LinkButton ID="LinkSettings" runat="server" OnClick="LinkButtonSettings_Click" Text="Settings" />
