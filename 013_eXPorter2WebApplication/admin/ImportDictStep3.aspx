<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictStep3" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportDictStep3Ctrl.ascx" TagName="ImportDictStep3Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportDictStep3Ctrl ID="ImportDictStep3_1" runat="server" />
</asp:Content>
