<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SelectDBType" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SelectDBTypeCtrl.ascx" TagName="SelectDBTypeCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SelectDBTypeCtrl ID="SelectDBType1" runat="server" />
</asp:Content>
