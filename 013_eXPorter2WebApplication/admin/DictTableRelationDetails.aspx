<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictTableRelationDetails" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DictTableRelationDetailsCtrl.ascx" TagName="DictTableRelationDetailsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DictTableRelationDetailsCtrl ID="DictTableRelationDetails1" runat="server" />
</asp:Content>
