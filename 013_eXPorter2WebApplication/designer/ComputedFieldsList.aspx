<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ComputedFieldsList" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ComputedFieldsList.ascx" TagName="ComputedFieldsList" TagPrefix="uc" %>
<%@ Register Src="~/controls/MenuComputedFields.ascx" TagName="MenuComputedFields" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuComputedFields ID="MenuComputedFieldsCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ComputedFieldsList ID="ComputedFieldsList1" runat="server" />
</asp:Content>
