<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RelatedLPs" MasterPageFile="~/eXPorter2Dashboard.master" %>
<%@ Register Src="~/dashboards/RelatedLPsCtrl.ascx" TagName="RelatedLPsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:RelatedLPsCtrl ID="RelatedLPs1" runat="server" />
</asp:Content>
