<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPStepProc_Custom" %>
<%@ Register Src="~/controls/LPLineProcessParamCtrl.ascx" TagName="LPLineProcessParamCtrl" TagPrefix="uc" %>
<asp:Repeater ID="RepeaterParams" runat="server">
  <ItemTemplate>
    <uc:LPLineProcessParamCtrl ID="LPLineProcessParamCtrl1" runat="server" />
  </ItemTemplate>
</asp:Repeater>
