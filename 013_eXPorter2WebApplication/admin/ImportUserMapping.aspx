<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserMapping" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportUserMapping.ascx" TagName="ImportUserMappingCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportUserMappingCtrl ID="ImportUserMapping1" runat="server" />
</asp:Content>
