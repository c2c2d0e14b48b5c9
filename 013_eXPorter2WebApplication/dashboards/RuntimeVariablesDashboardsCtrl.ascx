<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RuntimeVariablesDashboardsCtrl" %>
<%@ Register Src="~/controls/RuntimeVariableList.ascx" TagName="RuntimeVariableList" TagPrefix="uc" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<uc:RuntimeVariableList ID="RuntimeVariableList1" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
