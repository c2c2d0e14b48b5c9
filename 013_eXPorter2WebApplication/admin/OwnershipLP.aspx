<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipLP" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/OwnershipLPCtrl.ascx" TagName="Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:Ctrl ID="OwnershipLP1" runat="server" />
</asp:Content>
