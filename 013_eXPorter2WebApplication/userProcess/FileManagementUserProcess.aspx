<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.FileManagementUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/FileManagementUserProcessCtrl.ascx" TagName="FileManagementUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:FileManagementUserProcessCtrl ID="FileManagementUserProcess1" runat="server" />
</asp:Content>
