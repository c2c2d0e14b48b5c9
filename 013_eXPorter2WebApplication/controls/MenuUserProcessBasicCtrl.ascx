<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuUserProcessBasicCtrl" %>
<asp:LinkButton ID="LinkLPs" runat="server" OnClick="LinkLPs_Click" Text="LPs" />
<asp:LinkButton ID="LinkOutputs" runat="server" OnClick="LinkOutputs_Click" Text="Outputs" />
