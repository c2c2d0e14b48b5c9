<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDash" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/import_dash.ascx" TagName="ImportDashCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportDashCtrl ID="ImportDash1" runat="server" />
</asp:Content>
