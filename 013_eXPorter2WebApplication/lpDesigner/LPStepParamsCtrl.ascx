<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsCtrl" %>
<%@ Register Src="~/controls/LPStepProc_Custom.ascx" TagName="LPStepProc_Custom" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="Process step parameters" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_Custom ID="LPStepProc_Custom1" runat="server" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
