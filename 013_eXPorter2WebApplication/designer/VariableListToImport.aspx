<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableListToImport" MasterPageFile="~/eXPorter2Designer.Master" Title="Import variables" %>
<%@ Register Src="~/designer/VariableListToImportCtrl.ascx" TagName="VariableListToImportCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:VariableListToImportCtrl ID="VariableListToImport1" runat="server" />
</asp:Content>
