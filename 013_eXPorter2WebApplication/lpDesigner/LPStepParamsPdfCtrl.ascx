<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsPdfCtrl" %>
<%@ Register Src="~/controls/LPStepProc_Pdf.ascx" TagName="LPStepProc_Pdf" TagPrefix="uc" %>
<asp:Label ID="lblTitle1" runat="server" Text="PDF step" />
<asp:Panel ID="Panel1" runat="server">
  <uc:LPStepProc_Pdf ID="LPStepProc_Pdf1" runat="server" />
</asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonPreview" runat="server" Text="Preview" OnClick="ButtonPreview_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
  </ContentTemplate>
</asp:UpdatePanel>
