<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportEP" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportEPCtrl.ascx" TagName="ImportEPCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportEPCtrl ID="ImportEP1" runat="server" />
</asp:Content>
