<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AddTablesViews" MasterPageFile="~/eXPorter2Designer.Master" Title="Add/Remove Tables" %>
<%@ Register Src="~/designer/AddTablesViews.ascx" TagName="AddTablesViews" TagPrefix="uc" %>
<%@ Register Src="~/controls/MenuEPAddTableViewCtrl.ascx" TagName="MenuEPAddTableViewCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuEPAddTableViewCtrl ID="MenuEPAddTableViewCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:AddTablesViews ID="AddTablesViews1" runat="server" />
</asp:Content>
