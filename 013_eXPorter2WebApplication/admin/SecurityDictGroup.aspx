<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityDictGroup" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityDictGroupCtrl.ascx" TagName="SecurityDictGroupCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SecurityDictGroupCtrl ID="SecurityDictGroup1" runat="server" />
</asp:Content>
