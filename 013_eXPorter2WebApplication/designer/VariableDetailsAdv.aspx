<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableDetailsAdv" MasterPageFile="~/eXPorter2Designer.Master" Title="Variable values" %>
<%@ Register Src="~/designer/VariableDetailsAdvCtrl.ascx" TagName="VariableDetailsAdvCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/MenuComputedFields.ascx" TagName="MenuComputedFields" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuComputedFields ID="MenuComputedFieldsCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:VariableDetailsAdvCtrl ID="VariableDetailsAdv1" runat="server" />
</asp:Content>
