<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserProcess" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportUserProcessCtrl.ascx" TagName="ImportUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportUserProcessCtrl ID="ImportUserProcess1" runat="server" />
</asp:Content>
