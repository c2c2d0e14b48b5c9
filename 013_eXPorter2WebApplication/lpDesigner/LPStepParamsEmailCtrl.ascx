<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsEmailCtrl" %>
<%@ Register Src="~/controls/LPStepProc_Email.ascx" TagName="LPStepProc_Email" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="Email step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_Email ID="LPStepProc_Email1" runat="server" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
