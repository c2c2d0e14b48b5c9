<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.License" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/LPLicense.ascx" TagName="LicenseCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LicenseCtrl ID="License1" runat="server" />
</asp:Content>
