<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsPrintExcelCtrl" %>
<%@ Register Src="~/controls/LPStepProc_PrintExcel.ascx" TagName="LPStepProc_PrintExcel" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="Print Excel step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_PrintExcel ID="LPStepProc_PrintExcel1" runat="server" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
