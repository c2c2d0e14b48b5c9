<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportDictResultCtrl.ascx" TagName="ImportDictResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportDictResultCtrl ID="ImportDictResult1" runat="server" />
</asp:Content>
