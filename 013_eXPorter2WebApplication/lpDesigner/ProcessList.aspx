<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProcessList" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/ProcessListCtrl.ascx" TagName="ProcessListCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ProcessListCtrl ID="ProcessList1" runat="server" />
</asp:Content>
