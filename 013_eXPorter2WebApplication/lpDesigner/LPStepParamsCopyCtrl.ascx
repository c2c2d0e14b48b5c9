<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsCopyCtrl" %>
<%@ Register Src="~/controls/LPStepProc_Copy.ascx" TagName="LPStepProc_Copy" TagPrefix="uc" %>
<table id="TableMain" runat="server"><tr><td>
<asp:Label ID="lblTitle1" runat="server" Text="Copy step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_Copy ID="LPStepProc_Copy1" runat="server" />
</asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
</td></tr></table>
