<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.CriteriaPanel" MasterPageFile="~/eXPorter2Designer.Master" Title="Criteria" %>
<%@ Register Src="~/designer/CriteriaPanelCtrl.ascx" TagName="CriteriaPanelCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:CriteriaPanelCtrl ID="CriteriaPanel1" runat="server" />
</asp:Content>
