<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OpenEP" MasterPageFile="~/eXPorter2Designer.Master" Title="Open EP" %>
<%@ Register Src="~/designer/OpenEPCtrl.ascx" TagName="OpenEPCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:OpenEPCtrl ID="OpenEP1" runat="server" />
</asp:Content>
