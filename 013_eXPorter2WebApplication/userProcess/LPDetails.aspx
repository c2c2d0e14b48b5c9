<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPDetails" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/LPDetailsCtrl.ascx" TagName="LPDetailsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPDetailsCtrl ID="LPDetails1" runat="server" />
</asp:Content>
