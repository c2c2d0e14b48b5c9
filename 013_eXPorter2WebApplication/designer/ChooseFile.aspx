<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChooseFile" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ChooseFileCtrl.ascx" TagName="ChooseFileCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ChooseFileCtrl ID="ChooseFile1" runat="server" />
</asp:Content>
