<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPList" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/LPListCtrl.ascx" TagName="LPListCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPListCtrl ID="LPList1" runat="server" />
</asp:Content>
