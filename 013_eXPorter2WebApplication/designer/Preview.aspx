<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.Preview" MasterPageFile="~/eXPorter2Designer.Master" Title="Preview" %>
<%@ Register Src="~/designer/PreviewCtrl.ascx" TagName="PreviewCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/MenuPreviewCtrl.ascx" TagName="MenuPreviewCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuPreviewCtrl ID="MenuPreviewCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:PreviewCtrl ID="Preview1" runat="server" />
</asp:Content>
