<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPDesigner" MasterPageFile="~/eXPorter2Designer.Master" Title="EP Designer" %>
<%@ Register Src="~/designer/EPDesignerCtrl.ascx" TagName="EPDesignerCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:EPDesignerCtrl ID="EPDesigner1" runat="server" />
</asp:Content>
