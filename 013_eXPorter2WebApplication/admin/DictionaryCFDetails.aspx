<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryCFDetails" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DictionaryCFDetailsCtrl.ascx" TagName="DictionaryCFDetailsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DictionaryCFDetailsCtrl ID="DictionaryCFDetails1" runat="server" />
</asp:Content>
