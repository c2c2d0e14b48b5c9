<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OpenLP" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/OpenLPCtrl.ascx" TagName="OpenLPCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:OpenLPCtrl ID="OpenLP1" runat="server" />
</asp:Content>
