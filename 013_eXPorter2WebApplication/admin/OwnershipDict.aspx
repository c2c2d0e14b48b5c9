<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipDict" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/OwnershipDictCtrl.ascx" TagName="OwnershipDictCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:OwnershipDictCtrl ID="OwnershipDict1" runat="server" />
</asp:Content>
