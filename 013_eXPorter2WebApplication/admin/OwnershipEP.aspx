<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipEP" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/OwnershipEPCtrl.ascx" TagName="Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:Ctrl ID="OwnershipEP1" runat="server" />
</asp:Content>
