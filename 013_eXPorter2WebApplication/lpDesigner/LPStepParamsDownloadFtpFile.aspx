<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsDownloadFtpFile" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/LPStepParamsDownloadFtpFileCtrl.ascx" TagName="LPStepParamsDownloadFtpFileCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPStepParamsDownloadFtpFileCtrl ID="LPStepParamsDownloadFtpFile1" runat="server" />
</asp:Content>
