<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveLP" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/SaveLPCtrl.ascx" TagName="SaveLPCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SaveLPCtrl ID="SaveLP1" runat="server" />
</asp:Content>
