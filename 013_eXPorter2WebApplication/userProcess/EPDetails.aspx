<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPDetails" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/EPDetailsCtrl.ascx" TagName="EPDetailsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:EPDetailsCtrl ID="EPDetails1" runat="server" />
</asp:Content>
