<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserProcessResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportUserProcessResultCtrl.ascx" TagName="ImportUserProcessResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportUserProcessResultCtrl ID="ImportUserProcessResult1" runat="server" />
</asp:Content>
