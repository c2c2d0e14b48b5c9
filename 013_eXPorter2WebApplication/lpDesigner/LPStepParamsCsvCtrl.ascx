<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsCsvCtrl" %>
<%@ Register Src="~/controls/LPStepProc_Csv.ascx" TagName="LPStepProc_Csv" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="CSV step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_Csv ID="LPStepProc_Csv1" runat="server" />
</asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
  </ContentTemplate>
</asp:UpdatePanel>
