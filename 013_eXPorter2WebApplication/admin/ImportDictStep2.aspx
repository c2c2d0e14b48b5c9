<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictStep2" MasterPageFile="~/eXPorter2Admin.Master" EnableEventValidation="false" %>
<%@ Register Src="~/admin/ImportDictStep2Ctrl.ascx" TagName="ImportDictStep2Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportDictStep2Ctrl ID="ImportDictStep2_1" runat="server" />
</asp:Content>
