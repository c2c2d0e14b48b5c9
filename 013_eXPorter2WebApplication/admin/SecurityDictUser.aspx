<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityDictUser" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityDictUserCtrl.ascx" TagName="SecurityDictUserCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SecurityDictUserCtrl ID="SecurityDictUser1" runat="server" />
</asp:Content>
