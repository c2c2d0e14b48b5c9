<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportVariable" MasterPageFile="~/eXPorter2Admin.Master" EnableEventValidation="false" %>
<%@ Register Src="~/admin/ImportVariableCtrl.ascx" TagName="ImportVariableCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportVariableCtrl ID="ImportVariable1" runat="server" />
</asp:Content>
