<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveView" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/SaveViewCtrl.ascx" TagName="SaveViewCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SaveViewCtrl ID="SaveView1" runat="server" />
</asp:Content>
