<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EnterLicenseKeyCtrl" %>
<%@ Register Src="~/controls/Licensing.ascx" TagName="Licensing" TagPrefix="uc" %>
<uc:Licensing ID="Licensing1" runat="server" />
