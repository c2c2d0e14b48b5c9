<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDict" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportDictCtrl.ascx" TagName="ImportDictCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportDictCtrl ID="ImportDict1" runat="server" />
</asp:Content>
