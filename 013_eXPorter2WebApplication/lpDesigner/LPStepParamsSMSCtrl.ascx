<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsSMSCtrl" %>
<%@ Register Src="~/controls/LPStepProc_SMS.ascx" TagName="LPStepProc_SMS" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="SMS step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_SMS ID="LPStepProc_SMS1" runat="server" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
