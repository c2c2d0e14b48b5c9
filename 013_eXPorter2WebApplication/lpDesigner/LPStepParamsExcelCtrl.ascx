<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsExcelCtrl" %>
<%@ Register Src="~/controls/LPStepProc_Excel.ascx" TagName="LPStepProc_Excel" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="Excel step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_Excel ID="LPStepProc_Excel1" runat="server" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
