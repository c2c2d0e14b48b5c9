<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChooseFolder" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ChooseFolderCtrl.ascx" TagName="ChooseFolderCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ChooseFolderCtrl ID="ChooseFolder1" runat="server" />
</asp:Content>
