<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPList" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/EPListCtrl.ascx" TagName="EPListCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:EPListCtrl ID="EPList1" runat="server" />
</asp:Content>
