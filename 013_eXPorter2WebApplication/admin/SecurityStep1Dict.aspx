<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep1Dict" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStep1DictCtrl.ascx" TagName="SecurityStep1DictCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SecurityStep1DictCtrl ID="SecurityStep1Dict1" runat="server" />
</asp:Content>
