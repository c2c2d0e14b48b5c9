<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportUserResult.ascx" TagName="ImportUserResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportUserResultCtrl ID="ImportUserResult1" runat="server" />
</asp:Content>
