<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsFtpFileCtrl" %>
<%@ Register Src="~/controls/LPStepProc_FtpFile.ascx" TagName="LPStepProc_FtpFile" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="FTP upload step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_FtpFile ID="LPStepProc_FtpFile1" runat="server" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
