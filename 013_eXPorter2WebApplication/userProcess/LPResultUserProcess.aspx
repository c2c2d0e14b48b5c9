<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPResultUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/LPResultUserProcessCtrl.ascx" TagName="LPResultUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPResultUserProcessCtrl ID="LPResultUserProcess1" runat="server" />
</asp:Content>
