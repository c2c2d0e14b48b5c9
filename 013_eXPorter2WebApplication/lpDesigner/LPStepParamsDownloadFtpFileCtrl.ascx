<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsDownloadFtpFileCtrl" %>
<%@ Register Src="~/controls/LPStepProc_DownloadFtpFile.ascx" TagName="LPStepProc_DownloadFtpFile" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="FTP download step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_DownloadFtpFile ID="LPStepProc_DownloadFtpFile1" runat="server" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
