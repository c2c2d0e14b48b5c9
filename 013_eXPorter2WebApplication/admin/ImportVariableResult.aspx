<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportVariableResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportVariableResultCtrl.ascx" TagName="ImportVariableResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportVariableResultCtrl ID="ImportVariableResult1" runat="server" />
</asp:Content>
