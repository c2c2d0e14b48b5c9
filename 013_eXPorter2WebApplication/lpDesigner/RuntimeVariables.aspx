<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RuntimeVariables" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/RuntimeVariablesCtrl.ascx" TagName="RuntimeVariablesCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:RuntimeVariablesCtrl ID="RuntimeVariables1" runat="server" />
</asp:Content>
