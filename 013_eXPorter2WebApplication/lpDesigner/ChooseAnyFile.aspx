<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChooseAnyFile" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/ChooseAnyFile.ascx" TagName="ChooseAnyFileCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ChooseAnyFileCtrl ID="ChooseAnyFile1" runat="server" />
</asp:Content>
