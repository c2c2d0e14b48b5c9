<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ComputedFieldDetails" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ComputedFieldDetailsCtrl.ascx" TagName="ComputedFieldDetailsCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/MenuComputedFields.ascx" TagName="MenuComputedFields" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuComputedFields ID="MenuComputedFieldsCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ComputedFieldDetailsCtrl ID="ComputedFieldDetails1" runat="server" />
</asp:Content>
